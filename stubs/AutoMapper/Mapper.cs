// Stand-in for AutoMapper's static Mapper.DynamicMap, which no served AutoMapper version has.
// It creates the destination and copies every readable source property to the writable
// destination property of the same name and type, or, as AutoMapper does, to a string property of
// the same name through ToString (an int Address to a string Address); the others keep their defaults.
using System;
using System.Reflection;

namespace AutoMapper
{
    public static class Mapper
    {
        public static TDestination DynamicMap<TSource, TDestination>(object source)
        {
            TDestination destination = Activator.CreateInstance<TDestination>();
            if (source == null)
            {
                return destination;
            }
            foreach (PropertyInfo sourceProperty in source.GetType().GetProperties())
            {
                PropertyInfo destinationProperty = typeof(TDestination).GetProperty(sourceProperty.Name);
                if (sourceProperty.CanRead && destinationProperty != null && destinationProperty.CanWrite
                    && sourceProperty.GetIndexParameters().Length == 0)
                {
                    object value = sourceProperty.GetValue(source, null);
                    if (destinationProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                    {
                        destinationProperty.SetValue(destination, value, null);
                    }
                    else if (destinationProperty.PropertyType == typeof(string) && value != null)
                    {
                        destinationProperty.SetValue(destination, value.ToString(), null);
                    }
                }
            }
            return destination;
        }
    }
}
