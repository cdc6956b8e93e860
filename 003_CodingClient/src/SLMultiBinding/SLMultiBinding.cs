/*
 * Declares a parameterless callback delegate and a converter contract that merges an array of
 * bound values into one value and splits it back.
 */
using System;

namespace SLMultiBinding
{
    internal delegate void BindingCollectionChangedCallback();
}

namespace System.Windows.Data
{
    //数据转换器接口，当MultiBinding与之关联意味着是为了向多个数据绑定属性提供逻辑帮助
    public interface IMultiValueConverter
    {
        Object Convert(object[] values, Type targetType, Object parameter, System.Globalization.CultureInfo culture);
        /// <summary>
        /// Reverse direction: one value in and an array out, given an array of target types instead
        /// of a single type.
        /// </summary>
        Object[] ConvertBack(object value, Type[] targetTypes, Object parameter, System.Globalization.CultureInfo culture);
    }
}
