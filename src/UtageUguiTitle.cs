/*
 * Title screen view whose tap handlers each close the title and then open another view; the load,
 * config and gallery views also receive this title as a parameter.
 */
using UnityEngine;
using Utage;

//TItleからのメニュー表示
[AddComponentMenu("Utage/TemplateUI/Title")]
public class UtageUguiTitle : UguiView
{
    public UtageUguiMainGame mainGame;
    public UtageUguiConfig config;
    public UtageUguiSaveLoad load;
    public UtageUguiGallery gallery;

    public void OnTapStart()
    {
        Close();
        mainGame.OpenStartGame();
    }

    public void OnTapLoad()
    {
        Close();
        load.OpenLoad(this);
    }

    public void OnTapConfig()
    {
        Close();
        config.Open(this);
    }

    public void OnTapGallery()
    {
        Close();
        gallery.Open(this);
    }
}
