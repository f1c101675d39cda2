// Stand-in for Utage (a visual-novel engine) and its uGUI template: views open and close by
// activating their object; the title's next screens (main game, save/load, config, gallery) are
// views. The settings asset's language and 2D sort data are plain assets.
using UnityEngine;

namespace Utage
{
    public class UguiView : MonoBehaviour
    {
        /// <summary>The view that opened this one, to go back to.</summary>
        protected UguiView prevView;

        public virtual void Open() { gameObject.SetActive(true); }
        public virtual void Open(UguiView prevView) { this.prevView = prevView; Open(); }
        public virtual void Close() { gameObject.SetActive(false); }
    }

    public class LanguageManager : ScriptableObject { }
    public class Node2DSortData : ScriptableObject { }
}

public class UtageUguiMainGame : Utage.UguiView
{
    /// <summary>Opens the game view to play from the scenario's start.</summary>
    public void OpenStartGame() { Open(); }
}

public class UtageUguiSaveLoad : Utage.UguiView
{
    /// <summary>Opens the view on its load page.</summary>
    public void OpenLoad(Utage.UguiView prevView) { Open(prevView); }
}

public class UtageUguiConfig : Utage.UguiView { }
public class UtageUguiGallery : Utage.UguiView { }
