/*
 * Project-wide settings asset holding a language manager and 2D sort data, reached through a
 * lazily cached static Instance.
 */
using UnityEngine;

namespace Utage
{
    /// <summary>
    /// プロジェクト個別設定
    /// </summary>
    public class CustomProjectSetting : ScriptableObject
    {
        static CustomProjectSetting instance;
        public static CustomProjectSetting Instance
        {
            get
            {
                // The search repeats on each access until a found component supplies a non-null
                // asset; after that, the cached value is returned.
                if (instance == null)
                {
                    BootCustomProjectSetting boot = FindObjectOfType<BootCustomProjectSetting>();
                    // With no such component in the scene, Instance returns null.
                    if (boot != null)
                    {
                        instance = boot.CustomProjectSetting;
                    }
                }
                return instance;
            }
        }


        [SerializeField]
        LanguageManager language;
        public LanguageManager Language { get { return language; } set { language = value; } }

        [SerializeField]
        Node2DSortData sortData2D;
        public Node2DSortData Node2DSortData { get { return sortData2D; } set { sortData2D = value; } }
    }

}
