/*
 * Marks a method as a UUnit test, at most once per method.
 */
using System;

namespace PlayFab.UUnit
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class UUnitTestAttribute : Attribute
    {
    }
}
