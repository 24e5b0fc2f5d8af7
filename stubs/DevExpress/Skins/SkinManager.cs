// Stands in for DevExpress.Skins.SkinManager (DevExpress WinForms, served by no registry here): the list of
// known skin names, skin assemblies registered with it, and whether form borders are skinned.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();
        private readonly List<string> skins = new List<string> { "DevExpress Style" };

        public static SkinManager Default { get { return defaultManager; } }
        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins() { AllowFormSkins = true; }
        public static void DisableFormSkins() { AllowFormSkins = false; }

        /// <summary>Registers the skins an assembly describes: each public type with a SkinInfo1 string[] names one.</summary>
        public void RegisterAssembly(Assembly assembly)
        {
            foreach (Type type in assembly.GetExportedTypes())
            {
                PropertyInfo info = type.GetProperty("SkinInfo1");
                if (info == null || type.GetConstructor(Type.EmptyTypes) == null) continue;
                string[] skinInfo = info.GetValue(Activator.CreateInstance(type), null) as string[];
                if (skinInfo != null && skinInfo.Length > 0 && !skins.Contains(skinInfo[0])) skins.Add(skinInfo[0]);
            }
        }

        /// <summary>The name itself when it is a known skin, else the default skin's name.</summary>
        public string GetValidSkinName(string skinName)
        {
            return skins.Contains(skinName) ? skinName : skins[0];
        }
    }
}
