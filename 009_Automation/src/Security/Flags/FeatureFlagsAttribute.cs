/*
 * Defines an attribute that stores three independent boolean flags behind get and set methods. The
 * flags are private fields reached only through methods, so attribute syntax cannot assign them.
 * Every applied instance therefore starts with all three set, and they can change only on an
 * instance obtained at run time.
 */
namespace Security.Flags
{
  using System;

  /// <summary>
  /// Attribute carrying three flags, all enabled by default.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple=true, Inherited=false)] 
  [System.Runtime.InteropServices.ComVisible(true)]
  sealed internal class FeatureFlagsAttribute : Attribute
  {
    /// <summary>
    /// Each flag is written only by the constructor and its own setter.
    /// </summary>
    bool firstFlag;
    bool secondFlag;
    bool thirdFlag;

    public bool GetFirstFlag() {return firstFlag;}

    public void SetFirstFlag(bool value)  {firstFlag = value;} 

    public bool GetSecondFlag() {return secondFlag;}

    public void SetSecondFlag(bool value) {secondFlag = value; }

    public bool GetThirdFlag() {return thirdFlag;}
    public void SetThirdFlag(bool value)  {thirdFlag = value;}

    public FeatureFlagsAttribute (){firstFlag = true; secondFlag = true; thirdFlag = true;}
  }
}
