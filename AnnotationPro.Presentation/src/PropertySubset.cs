using System;
using System.ComponentModel;
using System.Linq;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Shows a PropertyGrid only the named properties of a model object (the models carry no
    /// Browsable attributes); edits go straight to the object. The subset stands as its own owner
    /// and its properties reach the object themselves, as Mono's grid keeps whatever owner it is
    /// given and shows every property of it on its next refresh.
    /// </summary>
    internal class PropertySubset : CustomTypeDescriptor
    {
        private readonly object owner;
        private readonly string[] names;

        public PropertySubset(object owner, params string[] names)
            : base(TypeDescriptor.GetProvider(owner).GetTypeDescriptor(owner))
        {
            this.owner = owner;
            this.names = names;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                .Where(property => names.Contains(property.Name))
                .Select(property => (PropertyDescriptor)new OwnerProperty(property, owner)).ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        private class OwnerProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor property;
            private readonly object owner;

            public OwnerProperty(PropertyDescriptor property, object owner) : base(property)
            {
                this.property = property;
                this.owner = owner;
            }

            public override Type ComponentType => property.ComponentType;
            public override bool IsReadOnly => property.IsReadOnly;
            public override Type PropertyType => property.PropertyType;
            public override bool CanResetValue(object component) => property.CanResetValue(owner);
            public override object GetValue(object component) => property.GetValue(owner);
            public override void ResetValue(object component) => property.ResetValue(owner);
            public override void SetValue(object component, object value) => property.SetValue(owner, value);
            public override bool ShouldSerializeValue(object component) => property.ShouldSerializeValue(owner);
        }
    }
}
