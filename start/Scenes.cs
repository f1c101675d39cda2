using System;
using UnityEngine;
using UnityEngine.Headless;

namespace Start
{
    /// <summary>The scenes, built in code with the objects and wired fields their scripts use.</summary>
    public static class Scenes
    {
        public static void RegisterAll()
        {
            Experiment<VisitorPattern>("VisitorPattern");
            Experiment<AbstractTest>("AbstractTest");
            Experiment<SplitTest>("SplitTest");
            BattleScenes.Register();
            Engine.RegisterScene("SeqTest", () =>
            {
                var ob1 = Make<Transform>("OB1");
                ob1.position = new Vector3(0, 2, 0);
                Make<SeqTest>("SeqTest").OB1 = ob1;
            });
            Engine.RegisterScene("AlphaTest", () =>
            {
                var a = Make<AlphaTest>("AlphaTest");
                a.gameObject.AddComponent<MeshRenderer>();
                a.transform.localPosition = a.StartPos = new Vector2(-2, 0);
                a.EndPos = new Vector2(2, 1);
                a.Time = a.ScaleTime = 1;
                a.EndScale = 2;
                a.thisColor = new Color(1, 0, 0, 0.5f);
            });
            // Hidden at its start; each activation plays its clip until the clip ends.
            Engine.RegisterScene("Tk2dAnimatorObject", () => Make<tk2dSpriteAnimator>("Tk2dAnimatorObject").gameObject.AddComponent<Tk2dAnimatorObject>());
            Engine.RegisterScene("NGUIBasicButton", NGUIBasicButtonScene);
            Engine.RegisterScene("RxClickCheck", RxClickCheckScene);
            Engine.RegisterScene("UtageUguiTitle", UtageUguiTitleScene);
            // Loads the scene named (AbstractTest) at its first frame, logging the progress.
            Engine.RegisterScene("SceneLoadAsyncTest", () => Make<SceneLoadAsyncTest>("SceneLoadAsyncTest").NextSceneName = "AbstractTest");
            // Its own SOAP client; a sphere tweens to and fro while the Rx pipeline logs select/sub.
            Experiment<RxThread>("RxThread");
            Engine.RegisterScene("ExRTexture", ExRTextureScene);
            // Idle until one of its public methods or menu items is called (CreateCo logs "co" three times).
            Experiment<MagicDebug>("MagicDebug");
            MenuScenes.Register();
        }

        /// <summary>An NGUIBasicButton wired to a card list row: a click counts one more copy on the row.</summary>
        static void NGUIBasicButtonScene()
        {
            var row = Make<CardListItem>("CardListItem");
            foreach (var label in new[] { "Name", "Rank", "Count" }) Make<UILabel>(label, row.transform);
            Make<NGUIBasicButton>("NGUIBasicButton").OnClickMethod = new EventDelegate(row, "AddCount");
        }

        /// <summary>An object named after the scene, carrying the script.</summary>
        static void Experiment<T>(string scene) where T : Component
        {
            Engine.RegisterScene(scene, () => Make<T>(scene));
        }

        /// <summary>RxClickCheck with the main camera it zooms and a box to click.</summary>
        static void RxClickCheckScene()
        {
            var cam = Make<Camera>("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 0, -10);
            Make<BoxCollider>("Cube").transform.position = new Vector3(120, 80, 0);
            Make<RxClickCheck>("RxClickCheck");
        }

        /// <summary>ExRTexture with the main camera and the cube whose renderer takes the render texture.</summary>
        static void ExRTextureScene()
        {
            var cam = Make<Camera>("Main Camera");
            cam.tag = "MainCamera";
            var cube = Make<MeshRenderer>("Cube1");
            Make<ExRTexture>("ExRTexture").Cubes.Add(cube.gameObject);
        }

        // The project's settings asset: one for the program, as an asset of the project is.
        static Utage.CustomProjectSetting projectSetting;

        /// <summary>The title with the project settings' boot and the views it opens, closed.</summary>
        static void UtageUguiTitleScene()
        {
            Make<BootCustomProjectSetting>("BootCustomProjectSetting").CustomProjectSetting = projectSetting ?? (projectSetting = ScriptableObject.CreateInstance<Utage.CustomProjectSetting>());
            var title = Make<UtageUguiTitle>("Title");
            title.mainGame = Make<UtageUguiMainGame>("MainGame");
            title.load = Make<UtageUguiSaveLoad>("SaveLoad");
            title.config = Make<UtageUguiConfig>("Config");
            title.gallery = Make<UtageUguiGallery>("Gallery");
            foreach (var view in new Utage.UguiView[] { title.mainGame, title.load, title.config, title.gallery }) view.gameObject.SetActive(false);
        }

        /// <summary>The one helper scenes and prefabs are built with: a named object with a component, under an optional parent.</summary>
        public static T Make<T>(string name, Transform parent = null) where T : Component
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            return typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.AddComponent<T>();
        }
    }
}
