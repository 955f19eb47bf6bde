using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking
{
    /// <summary>
    /// A page of a deep link: its view model and, when it takes one, its parameter built from the
    /// query string.
    /// </summary>
    public abstract class DeepLinkStackItemBase
    {
        protected readonly List<DeepLinkStackItemParameter> _parameters = new List<DeepLinkStackItemParameter>();

        protected DeepLinkStackItemBase(Type viewModelType, Type viewModelParameterType)
        {
            ViewModelType = viewModelType;
            ViewModelParameterType = viewModelParameterType;
        }

        public Type ViewModelType { get; }

        public Type ViewModelParameterType { get; }

        public object Parameter { get; private set; }

        public bool HasParameter => ViewModelParameterType != null && Parameter != null;

        public abstract bool IsInner { get; }

        public IEnumerable<DeepLinkStackItemParameter> DeepLinkStackItemParametersList => _parameters;

        /// <summary>
        /// Builds a new parameter object and sets each property named by a parameter's key from its
        /// value, converted to the property's type. Null values are skipped.
        /// </summary>
        public void InitParam()
        {
            if (ViewModelParameterType == null)
                return;

            Parameter = Activator.CreateInstance(ViewModelParameterType);
            foreach (var param in _parameters)
            {
                var property = ViewModelParameterType.GetProperty(param.Key);
                if (property == null || param.Value == null)
                    continue;

                var converter = TypeDescriptor.GetConverter(property.PropertyType);
                property.SetValue(Parameter, converter.ConvertFromString(null, CultureInfo.InvariantCulture, param.Value));
            }
        }
    }
}
