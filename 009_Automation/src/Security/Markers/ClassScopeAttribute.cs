/*
 * Declares a member-less marker attribute, applicable once per class or struct and not inherited.
 */
namespace Security.Markers
{
  using System;

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple=false, Inherited=false)]
  sealed internal class ClassScopeAttribute : Attribute
  {
  }
}
