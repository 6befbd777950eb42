using System;
using System.ComponentModel;
using System.Linq;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Shows a PropertyGrid only the named properties of a model object (the models carry no
    /// Browsable attributes); edits go straight to the object.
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

        public object Owner
        {
            get { return owner; }
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                .Where(property => names.Contains(property.Name)).ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return owner;
        }
    }
}
