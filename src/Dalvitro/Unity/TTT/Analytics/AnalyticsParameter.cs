/*
 * Base for typed analytics parameters. The typed value field and the boxed Value property hold the
 * same constructor argument, Type records T, and each subclass supplies its own Firebase
 * conversion.
 */
using System;
using Firebase.Analytics;

namespace Dalvitro.Unity.TTT.Analytics
{
  public abstract class AnalyticsParameter<T> : IAnalyticsParameter
  {
    protected readonly T value;

    protected AnalyticsParameter(string name, T value)
    {
      this.Name = name;
      this.Value = value;

      this.value = value;
      Type = typeof (T);
    }

    public string Name { get; }
    public Type Type { get; }
    public object Value { get; }

    public abstract Parameter ToFirebase();
  }
}
