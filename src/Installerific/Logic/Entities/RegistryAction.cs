/*
 * Describes one registry change as a category, a location, a Win32 value kind and the value kept
 * as text. Each setter raises IsDirty only when the new value differs, and nothing inside the
 * class clears it.
 */
using System;
using Microsoft.Win32;

namespace Installerific.Logic.Entities
{
    [Serializable]
    public sealed class RegistryAction
    {
        private RegistryActionCategory _category;
        private string _location;
        private RegistryValueKind _valueType;
        private string _value;

        public RegistryAction()
        {
            this.IsDirty = false;
            // Assigned to the field directly, so the String default does not mark a new action
            // dirty.
            _valueType = RegistryValueKind.String;
        }

        /// <summary>
        /// Cleared only from outside, for example by PortableInfo's cascading IsDirty setter.
        /// </summary>
        public bool IsDirty { get; set; }

        public RegistryActionCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                // Enum values compare by number, so re-assigning the current category leaves the
                // flag as it is.
                if (value != _category)
                {
                    IsDirty = true;
                }
                _category = value;
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (value != _location)
                {
                    IsDirty = true;
                }
                _location = value;
            }
        }

        public RegistryValueKind ValueType
        {
            get
            {
                return _valueType;
            }
            set
            {
                if (value != _valueType)
                {
                    IsDirty = true;
                }
                _valueType = value;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Compared by string value; null to "" counts as a change.
                if (value != _value)
                {
                    IsDirty = true;
                }
                _value = value;
            }
        }
    }
}
