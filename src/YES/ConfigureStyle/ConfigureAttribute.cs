using System;
using System.Linq;
using System.Reflection;

namespace YES.ConfigureStyle
{
    /// <summary>Marks a property of a window that the profile keeps across restarts.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigureAttribute : Attribute
    {
        public ConfigureAttribute(bool shared, bool saved, object category = null, object description = null)
        {
        }

        static PropertyInfo[] Properties(object owner) =>
            owner.GetType().GetProperties().Where(p => p.IsDefined(typeof(ConfigureAttribute), true) && p.CanRead && p.CanWrite).ToArray();

        /// <summary>Sets the window's [Configure] properties from the profile.</summary>
        public static void Restore(object owner)
        {
            foreach (var property in Properties(owner))
            {
                var value = Profile.Data[owner.GetType().FullName + "." + property.Name];
                if (value != null)
                    property.SetValue(owner, Convert.ChangeType(value, property.PropertyType));
            }
        }

        /// <summary>Keeps the window's [Configure] properties in the profile.</summary>
        public static void Store(object owner)
        {
            foreach (var property in Properties(owner))
                Profile.Data[owner.GetType().FullName + "." + property.Name] = property.GetValue(owner);
        }
    }
}
