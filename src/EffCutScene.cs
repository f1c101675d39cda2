/*
 * Shows the cut-scene Animator object for Duration seconds as an EffectBase run. On Awake, each
 * listed sprite renderer gets MatMask, with its shader set to the masking shader found by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UniRx;

public class EffCutScene : EffectBase {
    public float Duration = 1.3f;

    [SerializeField]
    private Material MatMask;

    private string ShaderName = "Alpha Masked/Sprites Alpha Masked - World Coords";

    [SerializeField]
    private Animator AnimCutScene;

    [SerializeField]
    private List<SpriteRenderer> Sprites = new List<SpriteRenderer>();

    void Awake()
    {
        SetMaterial();
    }

    protected override IEnumerator EffectPlay()
    {
        AnimCutScene.gameObject.SetActive(true);

        yield return new WaitForSeconds(Duration);

        AnimCutScene.gameObject.SetActive(false);
    }

    public void SetMaterial()
    {
        Shader maskShader = Shader.Find(ShaderName);
        
        Sprites.ToObservable().Subscribe(a =>
        {
            a.material = MatMask;
            a.material.shader = maskShader;
        }, () =>
        {
            // Runs once, after every sprite in the list has been processed.
            Debug.Log("Mask!");
        });
    }
}
