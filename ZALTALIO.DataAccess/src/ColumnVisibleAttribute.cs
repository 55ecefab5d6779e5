/*
 * Declares a property-level attribute that carries a custom display name and a visibility flag. It
 * may be applied several times to one property and is not inherited by overriding properties.
 */
using System;
namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// 属性显示特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public sealed class ColumnVisibleAttribute : Attribute
    {
        /// <summary>
        /// Set by the two-argument constructor. The one-argument form passes true, and the public
        /// setter can change it afterward.
        /// </summary>
        private bool _display;
        private string _customName;

        /// <summary>
        /// [default true]
        /// </summary>
        public ColumnVisibleAttribute(string custom):this(custom, true)
        { }
        /// <param name="customName"></param>
        /// <param name="isDisplay">[default true]</param>
        public ColumnVisibleAttribute(string customName, bool isDisplay)
        {
            _customName = customName;
            _display = isDisplay;
        }
        public bool IsDisplay
        {
            get { return _display; }
            set { _display = value; }
        }
        public string CustomName
        {
            get { return _customName; }
            set { _customName = value; }
        }
    }
}
