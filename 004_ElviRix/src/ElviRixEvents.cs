/*
 * Declares the Operator platform codes and two internal delegates for sender-plus-argument event
 * handlers.
 */
using System;

namespace ElviRix
{
    internal enum Operator
    {
        WEB = 0,
        WP = 1,
        WIN = 2,
    }

    /// <summary>
    /// The contravariant T lets a handler written for a base argument type be used where a derived
    /// type is expected.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    delegate void PropertyChangedEventHandler<in T>(Object sender, T e);

    // 定义在Advertising内部使用的委托
    delegate void StringConvertEvent(Object sender, StringConvertEventArgs eventArgs);
}
