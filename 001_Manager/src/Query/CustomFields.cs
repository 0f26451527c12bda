/*
 * For one entity, collects the default values of custom fields defined for a given object type,
 * keyed by custom field key. Serialization.GetGuidByType maps the type to a Guid, and fields whose
 * default is null, empty or whitespace are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Model;

namespace Manager.Query
{
    public static class CustomFields
    {
        public static Dictionary<Guid, string> GetDefaultCustomFields(this ApplicationData objects, Guid entityId, Type type)
        {
            var guid = Serialization.GetGuidByType(type);
            var result = new Dictionary<Guid, string>();

            foreach (var customField in objects.Get(entityId).OfType<CustomField>().Where(x => x.Type == guid && !string.IsNullOrWhiteSpace(x.DefaultValue)))
            {
                result.Add(customField.Key, customField.DefaultValue);
            }

            return result;
        }
    }
}
