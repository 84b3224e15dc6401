// Stand-in for ICSharpCode.Core's add-in tree: reads .addin XML files (Runtime/Import with
// ConditionEvaluator entries, Path elements holding codons, Condition wrappers) and builds items
// from the codons of a path through the registered doozers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace ICSharpCode.Core
{
    public static class AddInTree
    {
        static readonly Dictionary<string, List<Codon>> paths = new Dictionary<string, List<Codon>>();
        static readonly Dictionary<string, IDoozer> doozers = new Dictionary<string, IDoozer>();
        static readonly Dictionary<string, IConditionEvaluator> conditionEvaluators = new Dictionary<string, IConditionEvaluator>();

        static AddInTree()
        {
            // Only three doozers and no condition evaluators are registered here. The real
            // AddInTree also registers doozers such as String, Icon, FileFilter and Include, and
            // the Compare and Ownerstate condition evaluators.
            doozers.Add("Class", new ClassDoozer());
            doozers.Add("MenuItem", new MenuItemDoozer());
            doozers.Add("ToolbarItem", new MenuItemDoozer());
        }

        public static Dictionary<string, IDoozer> Doozers { get { return doozers; } }
        public static Dictionary<string, IConditionEvaluator> ConditionEvaluators { get { return conditionEvaluators; } }

        public static AddIn Load(string fileName)
        {
            AddIn addIn = new AddIn(fileName);
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement import in doc.SelectNodes("/AddIn/Runtime/Import"))
            {
                Assembly assembly = addIn.LoadAssembly(import.GetAttribute("assembly"));
                foreach (XmlElement ce in import.SelectNodes("ConditionEvaluator"))
                    conditionEvaluators[ce.GetAttribute("name")] = (IConditionEvaluator)assembly.CreateInstance(ce.GetAttribute("class"), false);
            }
            foreach (XmlElement path in doc.SelectNodes("/AddIn/Path"))
                ReadCodons(addIn, path.GetAttribute("name"), path, new List<Condition>());
            return addIn;
        }

        static void ReadCodons(AddIn addIn, string path, XmlElement parent, List<Condition> conditions)
        {
            List<Codon> list;
            if (!paths.TryGetValue(path, out list))
                paths[path] = list = new List<Codon>();
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;
                if (element.Name == "Condition")
                {
                    List<Condition> inner = new List<Condition>(conditions);
                    inner.Add(new Condition(element));
                    ReadCodons(addIn, path, element, inner);
                    continue;
                }
                Codon codon = new Codon(addIn, element, conditions.ToArray());
                list.Add(codon);
                if (element.HasChildNodes)
                    ReadCodons(addIn, path + "/" + codon.Id, element, new List<Condition>());
            }
        }

        public static bool ExistsTreeNode(string path)
        {
            return paths.ContainsKey(path);
        }

        internal static IEnumerable<Codon> AllCodons
        {
            get
            {
                foreach (List<Codon> codons in paths.Values)
                    foreach (Codon codon in codons)
                        yield return codon;
            }
        }

        internal static List<Codon> GetCodons(string path, bool throwOnNotFound)
        {
            List<Codon> list;
            if (paths.TryGetValue(path, out list))
                return list;
            if (throwOnNotFound)
                throw new KeyNotFoundException("Tree path not found: " + path);
            return new List<Codon>();
        }

        public static ArrayList BuildItems(string path, object caller, bool throwOnNotFound)
        {
            ArrayList items = new ArrayList();
            foreach (Codon codon in GetCodons(path, throwOnNotFound))
            {
                object item = codon.BuildItem(caller, BuildItems(path + "/" + codon.Id, caller, false));
                if (item != null)
                    items.Add(item);
            }
            return items;
        }

        public static List<T> BuildItems<T>(string path, object caller, bool throwOnNotFound)
        {
            List<T> items = new List<T>();
            foreach (object item in BuildItems(path, caller, throwOnNotFound))
                items.Add((T)item);
            return items;
        }

        sealed class ClassDoozer : IDoozer
        {
            public bool HandleConditions { get { return false; } }
            public object BuildItem(object caller, Codon codon, ArrayList subItems)
            {
                return codon.AddIn.CreateObject(codon.Properties["class"]);
            }
        }
    }

    public class AddIn
    {
        readonly string fileName;
        readonly List<Assembly> assemblies = new List<Assembly>();

        internal AddIn(string fileName)
        {
            this.fileName = Path.GetFullPath(fileName);
        }

        internal Assembly LoadAssembly(string name)
        {
            string assemblyName = Path.GetFileNameWithoutExtension(name);
            Assembly assembly = null;
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
                if (loaded.GetName().Name == assemblyName)
                    assembly = loaded;
            if (assembly == null)
                assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(fileName), name));
            assemblies.Add(assembly);
            return assembly;
        }

        public object CreateObject(string className)
        {
            foreach (Assembly assembly in assemblies)
            {
                object o = assembly.CreateInstance(className, false);
                if (o != null)
                    return o;
            }
            LoggingService.Error("Cannot create object: " + className);
            return null;
        }
    }
}
