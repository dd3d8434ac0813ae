/*
 * Declares an attribute whose constructor takes a type and discards it.
 */
namespace System {
    using System;

    public sealed class MonoPInvokeCallbackAttribute : Attribute {
        public MonoPInvokeCallbackAttribute(Type type) {
        }
    }
}
