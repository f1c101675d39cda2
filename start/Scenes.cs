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
            Engine.RegisterScene("NGUIBasicButton", NGUIBasicButtonScene);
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

        /// <summary>The one helper scenes and prefabs are built with: a named object with a component, under an optional parent.</summary>
        public static T Make<T>(string name, Transform parent = null) where T : Component
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            return typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.AddComponent<T>();
        }
    }
}
