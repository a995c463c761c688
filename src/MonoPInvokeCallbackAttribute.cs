/*
 * Attribute whose constructor takes a type and discards it, keeping no state.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) {}
}
