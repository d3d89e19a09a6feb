/*
 * Provides one concrete parameter class per supported value type, each converting its typed value
 * into a Firebase Parameter under the same name.
 */
using Firebase.Analytics;

namespace Dalvitro.Unity.TTT.Analytics
{
  public class BoolAnalyticsParameter : AnalyticsParameter<bool>
  {
    public BoolAnalyticsParameter(string name, bool value) : base(name, value) { }
    /// <summary>
    /// Booleans are sent to Firebase as integers, so true becomes 1 and false becomes 0.
    /// </summary>
    public override Parameter ToFirebase() => new Parameter(Name, value ? 1 : 0);
  }

  public class DoubleAnalyticsParameter : AnalyticsParameter<double>
  {
    public DoubleAnalyticsParameter(string name, double value) : base(name, value) { }
    public override Parameter ToFirebase() => new Parameter(Name, value);
  }

  public class FloatAnalyticsParameter : AnalyticsParameter<float>
  {
    public FloatAnalyticsParameter(string name, float value) : base(name, value) { }
    /// <summary>
    /// The float is widened to double for the Parameter constructor, so a value such as 0.1f
    /// arrives as 0.100000001490116.
    /// </summary>
    public override Parameter ToFirebase() => new Parameter(Name, value);
  }

  public class IntAnalyticsParameter : AnalyticsParameter<int>
  {
    public IntAnalyticsParameter(string name, int value) : base(name, value) { }
    /// <summary>
    /// The int reaches the long-valued Parameter constructor by implicit widening, so its value is
    /// unchanged.
    /// </summary>
    public override Parameter ToFirebase() => new Parameter(Name, value);
  }

  public class LongAnalyticsParameter : AnalyticsParameter<long>
  {
    public LongAnalyticsParameter(string name, long value) : base(name, value) { }
    public override Parameter ToFirebase() => new Parameter(Name, value);
  }

  public class StringAnalyticsParameter : AnalyticsParameter<string>
  {
    public StringAnalyticsParameter(string name, string value) : base(name, value) { }
    public override Parameter ToFirebase() => new Parameter(Name, value);
  }
}
