using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Automation.Core.SystemVariables
{
    /// <summary>The system variable categories, read from SystemVariables.xml beside the assembly when it is there.</summary>
    public static class Manager
    {
        public static List<Category> Categories;

        public static void LoadCategories()
        {
            List<Category> categories = new List<Category>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemVariables.xml");
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    categories = (List<Category>)new XmlSerializer(typeof(List<Category>)).Deserialize(stream);
                }
            }
            foreach (Category category in categories)
            {
                if (category.Variables == null)
                {
                    category.Variables = new List<SystemVariable>();
                }
            }
            Categories = categories;
        }
    }
}
