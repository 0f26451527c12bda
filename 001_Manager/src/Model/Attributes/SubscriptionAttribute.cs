using System;

namespace Manager.Model.Attributes
{
    /// <summary>
    /// Names a model field and the script that runs in the form when that field changes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class SubscriptionAttribute : Attribute
    {
        public string Field;
        public string Script;

        public SubscriptionAttribute(string field, string script)
        {
            Field = field;
            Script = script;
        }
    }
}
