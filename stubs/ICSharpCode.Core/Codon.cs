// Stand-in for ICSharpCode.Core's codons, their properties (also the settings store of
// PropertyService) and conditions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace ICSharpCode.Core
{
    public class Properties
    {
        /// <summary>
        /// Values are kept only as strings here, and Set stores them through the invariant string
        /// form. The real Properties keeps the objects themselves, including nested Properties.
        /// </summary>
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal Properties(XmlElement element)
        {
            foreach (XmlAttribute attribute in element.Attributes)
                values[attribute.Name] = attribute.Value;
        }

        public Properties() { }

        public string this[string key]
        {
            get { string v; return values.TryGetValue(key, out v) ? v : ""; }
            set { values[key] = value; }
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }

        internal IEnumerable<KeyValuePair<string, string>> Entries { get { return values; } }

        public T Get<T>(string key, T defaultValue)
        {
            string v;
            if (!values.TryGetValue(key, out v))
                return defaultValue;
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(v);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public void Set<T>(string key, T value)
        {
            values[key] = TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(value);
        }
    }

    public enum ConditionFailedAction { Nothing, Exclude, Disable }

    public class Condition
    {
        readonly Properties properties;

        internal Condition(XmlElement element)
        {
            properties = new Properties(element);
            Name = properties["name"];
            Action = properties.Contains("action") ? (ConditionFailedAction)Enum.Parse(typeof(ConditionFailedAction), properties["action"]) : ConditionFailedAction.Exclude;
        }

        public string Name { get; private set; }
        public Properties Properties { get { return properties; } }
        public ConditionFailedAction Action { get; private set; }

        public bool IsValid(object caller)
        {
            IConditionEvaluator evaluator;
            if (!AddInTree.ConditionEvaluators.TryGetValue(Name, out evaluator))
            {
                LoggingService.Warn("Condition evaluator " + Name + " not found");
                return true;
            }
            return evaluator.IsValid(caller, this);
        }

        public static ConditionFailedAction GetFailedAction(IEnumerable<Condition> conditions, object caller)
        {
            ConditionFailedAction action = ConditionFailedAction.Nothing;
            foreach (Condition condition in conditions)
                if (!condition.IsValid(caller) && condition.Action > action)
                    action = condition.Action;
            return action;
        }
    }

    public class Codon
    {
        readonly Properties properties;

        internal Codon(AddIn addIn, XmlElement element, Condition[] conditions)
        {
            AddIn = addIn;
            Name = element.Name;
            properties = new Properties(element);
            Conditions = conditions;
        }

        public AddIn AddIn { get; private set; }
        public string Name { get; private set; }
        public string Id { get { return properties["id"]; } }
        public Properties Properties { get { return properties; } }
        public Condition[] Conditions { get; private set; }

        internal object BuildItem(object caller, ArrayList subItems)
        {
            IDoozer doozer;
            if (!AddInTree.Doozers.TryGetValue(Name, out doozer))
                throw new InvalidOperationException("Doozer " + Name + " not found");
            if (!doozer.HandleConditions && Condition.GetFailedAction(Conditions, caller) == ConditionFailedAction.Exclude)
                return null;
            return doozer.BuildItem(caller, this, subItems);
        }
    }

    public interface IDoozer
    {
        bool HandleConditions { get; }
        object BuildItem(object caller, Codon codon, ArrayList subItems);
    }

    public interface IConditionEvaluator
    {
        bool IsValid(object caller, Condition condition);
    }
}
