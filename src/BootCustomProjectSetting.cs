/*
 * Scene component that holds a CustomProjectSetting asset reference; CustomProjectSetting.Instance
 * locates it by searching the scene for this component.
 */
using UnityEngine;

/// <summary>
/// プロジェクト個別設定
/// </summary>
[AddComponentMenu("Utage/Lib/Other/BootCustomProjectSetting")]
[ExecuteInEditMode]
public class BootCustomProjectSetting : MonoBehaviour
{
    [SerializeField]
    Utage.CustomProjectSetting customProjectSetting;
    public Utage.CustomProjectSetting CustomProjectSetting { get { return customProjectSetting; } set { customProjectSetting = value; } }
}
