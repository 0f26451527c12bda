using System;

namespace Manager.Model.Attributes
{
    /// <summary>
    /// A value the form computes from the model: its position, its name and the script that
    /// computes it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ComputedObservableAttribute : Attribute
    {
        public int Index;
        public string Name;
        public string Script;

        public ComputedObservableAttribute(int index, string name, string script)
        {
            Index = index;
            Name = name;
            Script = script;
        }
    }
}
