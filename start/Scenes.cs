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
        }

        /// <summary>An object named after the scene, carrying the script.</summary>
        static void Experiment<T>(string scene) where T : Component
        {
            Engine.RegisterScene(scene, () => Make<T>(scene));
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
