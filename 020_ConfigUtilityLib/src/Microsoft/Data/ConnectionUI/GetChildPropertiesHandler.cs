/*
 * Callback type returning an instance's property descriptors, narrowed by attribute filter.
 */
using System;
using System.ComponentModel;

namespace Microsoft.Data.ConnectionUI
{
    internal delegate PropertyDescriptorCollection GetChildPropertiesHandler(object instance, Attribute[] filter);
}
