namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using System.Collections.Generic;
  using Dalvitro.Unity.TTT.Serializer;
  using P31.RestKit;
  using Lanrimex.Unity.Configuration;
  using Lanrimex.Unity.Serializer.HUI;

  /// <summary>
  /// The application part that registers and creates the game's runtime services.
  /// </summary>
  public abstract class SerializerApplicationPartTTT : JD
  {
    /// <summary>
    /// The context handed in on construction.
    /// </summary>
    private readonly OZ context;

    /// <summary>
    /// Initializes a new instance of the <see cref="SerializerApplicationPartTTT"/> class.
    /// </summary>
    /// <param name="context">
    /// The context.
    /// </param>
    protected SerializerApplicationPartTTT(OZ context)
    {
      this.context = context;
    }

    /// <summary>
    /// Creates the <see cref="GU"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract GU CreateGU(KD scope);

    /// <summary>
    /// Creates the <see cref="AV"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract AV CreateAV(KD scope);

    /// <summary>
    /// Creates the <see cref="QB"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract QB CreateQB(KD scope);

    /// <summary>
    /// Creates the <see cref="MU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract MU CreateMU();

    /// <summary>
    /// Creates the <see cref="BU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract BU CreateBU();

    /// <summary>
    /// Creates the <see cref="DU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract DU CreateDU();

    /// <summary>
    /// Creates the <see cref="EU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract EU CreateEU();

    /// <summary>
    /// Creates the <see cref="FU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract FU CreateFU();

    /// <summary>
    /// Creates the <see cref="VU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract VU CreateVU();

    /// <summary>
    /// Creates the <see cref="KU"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract KU CreateKU();

    /// <summary>
    /// Creates the <see cref="GV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract GV CreateGV();

    /// <summary>
    /// Creates the <see cref="BB"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract BB CreateBB();

    /// <summary>
    /// Creates the <see cref="RZ"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected abstract RZ CreateRZ();

    /// <summary>
    /// Gets the registrations of this part.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The registrations.
    /// </returns>
    public IEnumerable<LD> KB(KD scope)
    {
      // Entries from GetAdditionalEntries are yielded ahead of the standard ones, so a subclass
      // can put its own registrations first without overriding this method.
      foreach (LD entry in this.GetAdditionalEntries(scope))
      {
        yield return entry;
      }

      // The list is built lazily with yield, so each Create call runs only when a caller
      // enumerates this far, and it runs again on each new enumeration, giving a fresh instance
      // each time.
      yield return SerializerApplicationPartTTT.Entry<FAB>(this.CreateFAB());
      yield return SerializerApplicationPartTTT.Entry<HV>(this.CreateHV());
      yield return SerializerApplicationPartTTT.Entry<EU>(this.CreateEU());
      yield return SerializerApplicationPartTTT.Entry<FU>(this.CreateFU());
      yield return SerializerApplicationPartTTT.Entry<YS>(this.CreateYS());
      yield return SerializerApplicationPartTTT.Entry<MU>(this.CreateMU());
      yield return SerializerApplicationPartTTT.Entry<BU>(this.CreateBU());
      // WNB is yielded before VS, YFB and XFB, whose creators fetch it through OD.DB, so this
      // order must be kept if that lookup depends on earlier registrations.
      yield return SerializerApplicationPartTTT.Entry<WNB>(this.CreateWNB());
      // CreateVS looks up YS, MU and WNB, which are all yielded above this line.
      yield return SerializerApplicationPartTTT.Entry<VS>(this.CreateVS());
      yield return SerializerApplicationPartTTT.Entry<DU>(this.CreateDU());
      // YFB subscribes to played-card events in its constructor, so enumerating this far starts
      // boost collection.
      yield return SerializerApplicationPartTTT.Entry<YFB>(this.CreateYFB());
      // XFB reads WNB in its constructor and subscribes to round-end events.
      yield return SerializerApplicationPartTTT.Entry<XFB>(this.CreateXFB());
      yield return SerializerApplicationPartTTT.Entry<ZT>(this.CreateZT());
      // QAB is yielded after VS because CreateQAB looks VS up through OD.DB.
      yield return SerializerApplicationPartTTT.Entry<QAB>(this.CreateQAB());
      yield return SerializerApplicationPartTTT.Entry<VU>(this.CreateVU());
      yield return SerializerApplicationPartTTT.Entry<KU>(this.CreateKU());
      yield return SerializerApplicationPartTTT.Entry<EV>(this.CreateEV());
      yield return SerializerApplicationPartTTT.Entry<GV>(this.CreateGV());
      yield return SerializerApplicationPartTTT.Entry<KV>(this.CreateKV());
      yield return SerializerApplicationPartTTT.Entry<BB>(this.CreateBB());
      yield return SerializerApplicationPartTTT.Entry<RZ>(this.CreateRZ());
      yield return SerializerApplicationPartTTT.Entry<CV>(this.CreateCV());
      yield return SerializerApplicationPartTTT.Entry<ST>(this.CreateST());
      // OZ is registered here as the context given to the constructor, not as a new instance,
      // unless a subclass overrides CreateOZ.
      yield return SerializerApplicationPartTTT.Entry<OZ>(this.CreateOZ(scope));
      yield return SerializerApplicationPartTTT.Entry<OV>(this.CreateOV(scope));
      yield return SerializerApplicationPartTTT.Entry<YV>(this.CreateYV());
      yield return SerializerApplicationPartTTT.Entry<TV>(this.CreateTV());
    }

    /// <summary>
    /// Creates the service registered for the given type.
    /// </summary>
    /// <param name="type">
    /// The service type.
    /// </param>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service, or null if this part does not create it.
    /// </returns>
    public object LB(Type type, KD scope)
    {
      // The types checked here are created on request by type, outside the eager list in KB, and
      // any other type falls through to null.
      if (type == typeof(XT))
      {
        return this.CreateXT(scope);
      }

      if (type == typeof(VT))
      {
        return this.CreateVT(scope);
      }

      if (type == typeof(GU))
      {
        return this.CreateGU(scope);
      }

      if (type == typeof(AV))
      {
        return this.CreateAV(scope);
      }

      if (type == typeof(OT))
      {
        return this.CreateOT(scope);
      }

      if (type == typeof(QB))
      {
        return this.CreateQB(scope);
      }

      if (type == typeof(WX))
      {
        return this.CreateWX(scope);
      }

      if (type == typeof(SZ))
      {
        return this.CreateSZ(scope);
      }

      // CreateAAB returns null by default, so a request for AAB gives null unless a subclass
      // overrides it.
      if (type == typeof(AAB))
      {
        return this.CreateAAB();
      }

      // Null tells the caller that this part does not create the requested type.
      return null;
    }

    /// <summary>
    /// Gets further registrations that come before the standard ones.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The registrations.
    /// </returns>
    protected virtual IEnumerable<LD> GetAdditionalEntries(KD scope)
    {
      // By default there are no extra entries, so KB yields only the standard list.
      yield break;
    }

    /// <summary>
    /// Creates the <see cref="XT"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual XT CreateXT(KD scope)
    {
      return new YT();
    }

    /// <summary>
    /// Creates the <see cref="VT"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual VT CreateVT(KD scope)
    {
      return new WT();
    }

    /// <summary>
    /// Creates the <see cref="OT"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual OT CreateOT(KD scope)
    {
      return new PT();
    }

    /// <summary>
    /// Creates the <see cref="WX"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual WX CreateWX(KD scope)
    {
      return new XX();
    }

    /// <summary>
    /// Creates the <see cref="AAB"/> service.
    /// </summary>
    /// <returns>
    /// The service, none by default.
    /// </returns>
    protected virtual AAB CreateAAB()
    {
      return null;
    }

    /// <summary>
    /// Creates the <see cref="SZ"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual SZ CreateSZ(KD scope)
    {
      return new TZ();
    }

    /// <summary>
    /// Creates the <see cref="ZT"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual ZT CreateZT()
    {
      return new AU();
    }

    /// <summary>
    /// Creates the <see cref="QAB"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected QAB CreateQAB()
    {
      // This resolves VS at creation time, so VS must already be available through OD.
      return new RAB(OD.DB<VS>());
    }

    /// <summary>
    /// Creates the <see cref="VS"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual VS CreateVS()
    {
      // This needs YS, MU and WNB to be resolvable before VS is created.
      return XS.UB(OD.DB<YS>(), OD.DB<MU>(), OD.DB<WNB>());
    }

    /// <summary>
    /// Creates the awarder of boosts for returns.
    /// </summary>
    /// <returns>
    /// The awarder.
    /// </returns>
    protected XFB CreateXFB()
    {
      // The WNB instance is passed to XFB as its CT data store for the persisted return count.
      return new XFB(OD.DB<WNB>());
    }

    /// <summary>
    /// Creates the collector of boosts for played cards.
    /// </summary>
    /// <returns>
    /// The collector.
    /// </returns>
    protected YFB CreateYFB()
    {
      // Each YFB gets its own VFB, which maps card chance to boost.
      return new YFB(new VFB());
    }

    /// <summary>
    /// Creates the <see cref="YS"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual YS CreateYS()
    {
      // FBB.BB.TC is passed to AT as it stands.
      return new AT(FBB.BB.TC);
    }

    /// <summary>
    /// Creates the <see cref="FAB"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    private FAB CreateFAB()
    {
      return new GAB();
    }

    /// <summary>
    /// Creates the <see cref="CV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual CV CreateCV()
    {
      return new DV();
    }

    /// <summary>
    /// Creates the <see cref="WNB"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual WNB CreateWNB()
    {
      // WNB is built from YS, so YS has to be resolvable first.
      return IPB.KC(OD.DB<YS>());
    }

    /// <summary>
    /// Creates the <see cref="EV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual EV CreateEV()
    {
      return new FV();
    }

    /// <summary>
    /// Creates the <see cref="HV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual HV CreateHV()
    {
      return new JV();
    }

    /// <summary>
    /// Creates the <see cref="KV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual KV CreateKV()
    {
      return new LV();
    }

    /// <summary>
    /// Creates the <see cref="OV"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual OV CreateOV(KD scope)
    {
      return new PV();
    }

    /// <summary>
    /// Creates the <see cref="TV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual TV CreateTV()
    {
      return new VV();
    }

    /// <summary>
    /// Gets the <see cref="OZ"/> service.
    /// </summary>
    /// <param name="scope">
    /// The scope.
    /// </param>
    /// <returns>
    /// The context handed in on construction.
    /// </returns>
    protected virtual OZ CreateOZ(KD scope)
    {
      // The same context object is returned on every call.
      return this.context;
    }

    /// <summary>
    /// Creates the <see cref="YV"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual YV CreateYV()
    {
      return new ZV();
    }

    /// <summary>
    /// Creates the <see cref="ST"/> service.
    /// </summary>
    /// <returns>
    /// The service.
    /// </returns>
    protected virtual ST CreateST()
    {
      return new TT();
    }

    /// <summary>
    /// Wraps a service with its type.
    /// </summary>
    /// <typeparam name="T">
    /// The service type.
    /// </typeparam>
    /// <param name="instance">
    /// The service.
    /// </param>
    /// <returns>
    /// The registration.
    /// </returns>
    private static LD Entry<T>(T instance)
    {
      // The registration is keyed by the static type T rather than the runtime type of instance,
      // so a derived instance is registered under the declared service type.
      return new AGB(typeof(T), instance);
    }
  }
}
