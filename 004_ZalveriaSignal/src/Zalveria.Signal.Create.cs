/*
 * Declares the constructors of the signal library's classes. Each one only chooses a base
 * constructor and, where it forwards anything, passes on unchanged the single argument it
 * received, so all real set-up is left to the base types and the other partial declarations. Many
 * component classes get three forms: parameterless, a Component owner, or an IContainer. The list
 * classes take a TMtxComponent owner instead, items take their collection as an Object, and a few
 * constructors accept an owner but call the parameterless base constructor. The only statements
 * are in TStringStreamList, which writes its strings to a SerializationInfo, rebuilds itself from
 * them and clears itself on Dispose, and in TMtxConnectItem's Dispose.
 */
namespace Zalveria.Signal
{
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using JalraVik;

// The constructors the class-reference factories call, and the IDisposable / ISerializable members
// the classes declare. Components pass owner and container on to TMtxComponent.

public partial class TStringStreamList
{
  /// <summary>
  /// A new list and a deserialized one start from the same parameterless base constructor, so a
  /// restored list differs from a fresh one only by the strings added afterwards.
  /// </summary>
  public TStringStreamList() : base()
  {
  }

  /// <summary>
  /// Rebuilds the list from the strings GetObjectData stored.
  /// </summary>
  protected TStringStreamList(SerializationInfo Info, StreamingContext Context) : base()
  {
    // The key "Strings" must match the one GetObjectData writes. A missing key makes GetValue
    // throw a SerializationException, and a stored null would make the foreach throw. Each string
    // goes back through Add in stored order: for ["a", "b"] the list gets Add("a") and then
    // Add("b"), so whatever Add does with a string is done again on load.
    foreach (string S in (string[])Info.GetValue("Strings", typeof(string[])))
      Add(S);
  }

  /// <summary>
  /// Virtual so a derived list can store extra values. An override should still call this base
  /// method, because the deserialization constructor reads the "Strings" entry unconditionally and
  /// fails if it is absent.
  /// </summary>
  public virtual void GetObjectData(SerializationInfo Info, StreamingContext Context)
  {
    // The array is sized from Count before the copy. For an empty list it has length zero, so an
    // empty array is stored, and reading it back makes no Add calls.
    string[] Strings = new string[Count];
    // Strings are read one at a time through the indexer, and only the string values are copied
    // into the array.
    for (int i = 0; i < Count; i++)
      Strings[i] = this[i];
    // All strings are written as one string[] under a single key rather than one entry per string,
    // so the count is carried by the array length and needs no separate entry.
    Info.AddValue("Strings", Strings);
  }

  /// <summary>
  /// Empties the list.
  /// </summary>
  public void Dispose()
  {
    // Clear is the only step and no disposed state is recorded here, so after Dispose the same
    // instance can still be filled again with Add.
    Clear();
  }
}

public partial class TMarkRecord
{
  /// <summary>
  /// Records and simple lists like this one get just a parameterless constructor, which calls the
  /// base parameterless constructor and adds nothing of its own.
  /// </summary>
  public TMarkRecord() : base()
  {
  }
}

public partial class TMarkList
{
  public TMarkList() : base()
  {
  }
}

public partial class TMtxConnectItem
{
  /// <summary>
  /// The parameterless form leaves the collection to whatever the base parameterless constructor
  /// sets.
  /// </summary>
  public TMtxConnectItem() : base()
  {
  }

  /// <summary>
  /// The collection is typed as Object here and handed unchanged to the base constructor. A null
  /// argument reaches the base as null, and the base decides how it is handled.
  /// </summary>
  public TMtxConnectItem(Object Collection) : base(Collection)
  {
  }

  /// <summary>
  /// Takes the item out of its collection.
  /// </summary>
  public void Dispose()
  {
    // The assignment goes through the Collection member, so any work tied to leaving the
    // collection happens there. After it the item's Collection is null, and calling Dispose again
    // simply assigns null once more.
    Collection = null;
  }
}

public partial class TSignalConnectItem
{
  /// <summary>
  /// Same two forms as TMtxConnectItem: no argument, or a collection passed unchanged to the base
  /// constructor.
  /// </summary>
  public TSignalConnectItem() : base()
  {
  }

  public TSignalConnectItem(Object Collection) : base(Collection)
  {
  }
}

public partial class TAnalysis
{
  /// <summary>
  /// The first of the three component forms. Each forwards exactly the argument it got to the
  /// matching base constructor, so a component created with an owner and one created in a container
  /// differ only in what the base does with that argument.
  /// </summary>
  public TAnalysis() : base()
  {
  }

  public TAnalysis(Component AOwner) : base(AOwner)
  {
  }

  public TAnalysis(IContainer Container) : base(Container)
  {
  }
}

public partial class TAnalysisConnectorsCollection
{
  /// <summary>
  /// Connector collections take either nothing or a Component owner, and the owner is passed
  /// straight on to the base constructor.
  /// </summary>
  public TAnalysisConnectorsCollection() : base()
  {
  }

  public TAnalysisConnectorsCollection(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TConnectorsCollection
{
  public TConnectorsCollection() : base()
  {
  }

  public TConnectorsCollection(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalCollection
{
  /// <summary>
  /// The owner is handed unchanged to the base constructor; no other work is done here.
  /// </summary>
  public TSignalCollection(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalItem
{
  public TSignalItem() : base()
  {
  }

  public TSignalItem(Object Collection) : base(Collection)
  {
  }
}

public partial class TSignal
{
  public TSignal() : base()
  {
  }

  public TSignal(Component AOwner) : base(AOwner)
  {
  }

  public TSignal(IContainer Container) : base(Container)
  {
  }
}

public partial class TSpectrumItem
{
  public TSpectrumItem() : base()
  {
  }

  public TSpectrumItem(Object Collection) : base(Collection)
  {
  }
}

public partial class TSpectrum
{
  public TSpectrum() : base()
  {
  }

  public TSpectrum(Component AOwner) : base(AOwner)
  {
  }

  public TSpectrum(IContainer Container) : base(Container)
  {
  }
}

public partial class TSpectrumCollection
{
  public TSpectrumCollection(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TAnalysisList
{
  /// <summary>
  /// The list classes take their owner as a TMtxComponent rather than a plain Component, so the
  /// compiler only accepts owners of that type or one derived from it.
  /// </summary>
  public TAnalysisList() : base()
  {
  }

  public TAnalysisList(IContainer Container) : base(Container)
  {
  }

  public TAnalysisList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalList
{
  public TSignalList() : base()
  {
  }

  public TSignalList(IContainer Container) : base(Container)
  {
  }

  public TSignalList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSpectrumList
{
  public TSpectrumList() : base()
  {
  }

  public TSpectrumList(IContainer Container) : base(Container)
  {
  }

  public TSpectrumList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TStreamedList
{
  public TStreamedList() : base()
  {
  }
}

public partial class TStreamTemplates
{
  /// <summary>
  /// AOwner is accepted but the parameterless base constructor is called and the argument is not
  /// stored here, so nothing in this constructor ties the templates to that owner.
  /// </summary>
  public TStreamTemplates(Component AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TSignalDemux
{
  public TSignalDemux() : base()
  {
  }

  public TSignalDemux(Component AOwner) : base(AOwner)
  {
  }

  public TSignalDemux(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalMux
{
  public TSignalMux() : base()
  {
  }

  public TSignalMux(Component AOwner) : base(AOwner)
  {
  }

  public TSignalMux(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalToComplex
{
  public TSignalToComplex() : base()
  {
  }

  public TSignalToComplex(Component AOwner) : base(AOwner)
  {
  }

  public TSignalToComplex(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalIncBuffer
{
  public TSignalIncBuffer() : base()
  {
  }

  public TSignalIncBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalIncBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalDecBuffer
{
  public TSignalDecBuffer() : base()
  {
  }

  public TSignalDecBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalDecBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TBandFilterRecord
{
  public TBandFilterRecord() : base()
  {
  }
}

public partial class TBandFilterList
{
  /// <summary>
  /// The TSignalFilter argument is not forwarded: base() is called, so this owner-typed constructor
  /// reaches the same base constructor a parameterless one would.
  /// </summary>
  public TBandFilterList(TSignalFilter AOwner) : base()
  {
  }
}

public partial class TSignalFilter
{
  public TSignalFilter() : base()
  {
  }

  public TSignalFilter(Component AOwner) : base(AOwner)
  {
  }

  public TSignalFilter(IContainer Container) : base(Container)
  {
  }
}

public partial class TFilterList
{
  /// <summary>
  /// The owner goes directly to the base constructor, just as in the signal and spectrum
  /// collections.
  /// </summary>
  public TFilterList(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TCToneState
{
  /// <summary>
  /// State objects such as this tone state get only the parameterless form, which does nothing
  /// beyond the base call.
  /// </summary>
  public TCToneState() : base()
  {
  }
}

public partial class TCTriangleState
{
  public TCTriangleState() : base()
  {
  }
}

public partial class TFuncSignalRecord
{
  public TFuncSignalRecord() : base()
  {
  }
}

public partial class TFuncSignalList
{
  public TFuncSignalList() : base()
  {
  }
}

public partial class TSignalAnalyzer
{
  public TSignalAnalyzer() : base()
  {
  }

  public TSignalAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TBiAnalyzer
{
  /// <summary>
  /// The TSpectrumAnalyzer argument is neither passed to base() nor stored here. Any link to the
  /// analyzer must come from the other partial declaration or from the caller.
  /// </summary>
  public TBiAnalyzer(TSpectrumAnalyzer AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TBiSpectrumAnalyzer
{
  public TBiSpectrumAnalyzer() : base()
  {
  }

  public TBiSpectrumAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TBiSpectrumAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TCrossAnalysisSet
{
  public TCrossAnalysisSet() : base()
  {
  }
}

public partial class TCrossAnalyzer
{
  /// <summary>
  /// As with TBiAnalyzer, the TSpectrumAnalyzer owner fixes only the parameter type callers must
  /// supply; the body and the base call do not use it.
  /// </summary>
  public TCrossAnalyzer(TSpectrumAnalyzer AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TCrossSpectrumAnalyzer
{
  public TCrossSpectrumAnalyzer() : base()
  {
  }

  public TCrossSpectrumAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TCrossSpectrumAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TStatsBuffer
{
  public TStatsBuffer() : base()
  {
  }

  public TStatsBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TStatsBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalStatsBuffer
{
  public TSignalStatsBuffer() : base()
  {
  }

  public TSignalStatsBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalStatsBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSpectrumStatsBuffer
{
  public TSpectrumStatsBuffer() : base()
  {
  }

  public TSpectrumStatsBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSpectrumStatsBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalBrowseBuffer
{
  public TSignalBrowseBuffer() : base()
  {
  }

  public TSignalBrowseBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalBrowseBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalSaturationWarning
{
  public TSignalSaturationWarning() : base()
  {
  }

  public TSignalSaturationWarning(Component AOwner) : base(AOwner)
  {
  }

  public TSignalSaturationWarning(IContainer Container) : base(Container)
  {
  }
}

public partial class TTraceItem
{
  public TTraceItem() : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TTraceList
{
  public TTraceList() : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TSpectrogram
{
  public TSpectrogram() : base()
  {
  }

  public TSpectrogram(Component AOwner) : base(AOwner)
  {
  }

  public TSpectrogram(IContainer Container) : base(Container)
  {
  }
}

public partial class TSpectrogramList
{
  public TSpectrogramList() : base()
  {
  }

  public TSpectrogramList(IContainer Container) : base(Container)
  {
  }

  public TSpectrogramList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalSaturationWarningList
{
  public TSignalSaturationWarningList() : base()
  {
  }

  public TSignalSaturationWarningList(IContainer Container) : base(Container)
  {
  }

  public TSignalSaturationWarningList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalBrowseBufferList
{
  public TSignalBrowseBufferList() : base()
  {
  }

  public TSignalBrowseBufferList(IContainer Container) : base(Container)
  {
  }

  public TSignalBrowseBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSpectrumStatsBufferList
{
  public TSpectrumStatsBufferList() : base()
  {
  }

  public TSpectrumStatsBufferList(IContainer Container) : base(Container)
  {
  }

  public TSpectrumStatsBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalStatsBufferList
{
  public TSignalStatsBufferList() : base()
  {
  }

  public TSignalStatsBufferList(IContainer Container) : base(Container)
  {
  }

  public TSignalStatsBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSpectrumAnalyzerList
{
  public TSpectrumAnalyzerList() : base()
  {
  }

  public TSpectrumAnalyzerList(IContainer Container) : base(Container)
  {
  }

  public TSpectrumAnalyzerList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TCrossSpectrumAnalyzerList
{
  public TCrossSpectrumAnalyzerList() : base()
  {
  }

  public TCrossSpectrumAnalyzerList(IContainer Container) : base(Container)
  {
  }

  public TCrossSpectrumAnalyzerList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TBiSpectrumAnalyzerList
{
  public TBiSpectrumAnalyzerList() : base()
  {
  }

  public TBiSpectrumAnalyzerList(IContainer Container) : base(Container)
  {
  }

  public TBiSpectrumAnalyzerList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalAnalyzerList
{
  public TSignalAnalyzerList() : base()
  {
  }

  public TSignalAnalyzerList(IContainer Container) : base(Container)
  {
  }

  public TSignalAnalyzerList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TFileStorage
{
  public TFileStorage() : base()
  {
  }

  public TFileStorage(Component AOwner) : base(AOwner)
  {
  }

  public TFileStorage(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalRead
{
  public TSignalRead() : base()
  {
  }

  public TSignalRead(Component AOwner) : base(AOwner)
  {
  }

  public TSignalRead(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalSounds
{
  /// <summary>
  /// TSignalSounds declares only the owner form here, and it passes the owner to the base
  /// constructor unchanged.
  /// </summary>
  public TSignalSounds(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalGenerator
{
  public TSignalGenerator() : base()
  {
  }

  public TSignalGenerator(Component AOwner) : base(AOwner)
  {
  }

  public TSignalGenerator(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalMultiRate
{
  public TSignalMultiRate() : base()
  {
  }

  public TSignalMultiRate(Component AOwner) : base(AOwner)
  {
  }

  public TSignalMultiRate(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalInterpolator
{
  public TSignalInterpolator() : base()
  {
  }

  public TSignalInterpolator(Component AOwner) : base(AOwner)
  {
  }

  public TSignalInterpolator(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalDecimator
{
  public TSignalDecimator() : base()
  {
  }

  public TSignalDecimator(Component AOwner) : base(AOwner)
  {
  }

  public TSignalDecimator(IContainer Container) : base(Container)
  {
  }
}

public partial class TBandlimitedInterpolator
{
  public TBandlimitedInterpolator() : base()
  {
  }

  public TBandlimitedInterpolator(Component AOwner) : base(AOwner)
  {
  }

  public TBandlimitedInterpolator(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalRateConverter
{
  public TSignalRateConverter() : base()
  {
  }

  public TSignalRateConverter(Component AOwner) : base(AOwner)
  {
  }

  public TSignalRateConverter(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalDemodulator
{
  public TSignalDemodulator() : base()
  {
  }

  public TSignalDemodulator(Component AOwner) : base(AOwner)
  {
  }

  public TSignalDemodulator(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalModulator
{
  public TSignalModulator() : base()
  {
  }

  public TSignalModulator(Component AOwner) : base(AOwner)
  {
  }

  public TSignalModulator(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalBandpass
{
  public TSignalBandpass() : base()
  {
  }

  public TSignalBandpass(Component AOwner) : base(AOwner)
  {
  }

  public TSignalBandpass(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalVariableRateConverter
{
  public TSignalVariableRateConverter() : base()
  {
  }

  public TSignalVariableRateConverter(Component AOwner) : base(AOwner)
  {
  }

  public TSignalVariableRateConverter(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalEnvelopeDetector
{
  public TSignalEnvelopeDetector() : base()
  {
  }

  public TSignalEnvelopeDetector(Component AOwner) : base(AOwner)
  {
  }

  public TSignalEnvelopeDetector(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalBuffer
{
  public TSignalBuffer() : base()
  {
  }

  public TSignalBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalStoreBuffer
{
  public TSignalStoreBuffer() : base()
  {
  }

  public TSignalStoreBuffer(Component AOwner) : base(AOwner)
  {
  }

  public TSignalStoreBuffer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalStoreBufferList
{
  public TSignalStoreBufferList() : base()
  {
  }

  public TSignalStoreBufferList(IContainer Container) : base(Container)
  {
  }

  public TSignalStoreBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalToComplexList
{
  public TSignalToComplexList() : base()
  {
  }

  public TSignalToComplexList(IContainer Container) : base(Container)
  {
  }

  public TSignalToComplexList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalBufferList
{
  public TSignalBufferList() : base()
  {
  }

  public TSignalBufferList(IContainer Container) : base(Container)
  {
  }

  public TSignalBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalFilterList
{
  public TSignalFilterList() : base()
  {
  }

  public TSignalFilterList(IContainer Container) : base(Container)
  {
  }

  public TSignalFilterList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalGeneratorList
{
  public TSignalGeneratorList() : base()
  {
  }

  public TSignalGeneratorList(IContainer Container) : base(Container)
  {
  }

  public TSignalGeneratorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSpectrumFilter
{
  public TSpectrumFilter() : base()
  {
  }

  public TSpectrumFilter(Component AOwner) : base(AOwner)
  {
  }

  public TSpectrumFilter(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalIncBufferList
{
  public TSignalIncBufferList() : base()
  {
  }

  public TSignalIncBufferList(IContainer Container) : base(Container)
  {
  }

  public TSignalIncBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalDecBufferList
{
  public TSignalDecBufferList() : base()
  {
  }

  public TSignalDecBufferList(IContainer Container) : base(Container)
  {
  }

  public TSignalDecBufferList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalDecimatorList
{
  public TSignalDecimatorList() : base()
  {
  }

  public TSignalDecimatorList(IContainer Container) : base(Container)
  {
  }

  public TSignalDecimatorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalInterpolatorList
{
  public TSignalInterpolatorList() : base()
  {
  }

  public TSignalInterpolatorList(IContainer Container) : base(Container)
  {
  }

  public TSignalInterpolatorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalDemodulatorList
{
  public TSignalDemodulatorList() : base()
  {
  }

  public TSignalDemodulatorList(IContainer Container) : base(Container)
  {
  }

  public TSignalDemodulatorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalModulatorList
{
  public TSignalModulatorList() : base()
  {
  }

  public TSignalModulatorList(IContainer Container) : base(Container)
  {
  }

  public TSignalModulatorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalBandpassList
{
  public TSignalBandpassList() : base()
  {
  }

  public TSignalBandpassList(IContainer Container) : base(Container)
  {
  }

  public TSignalBandpassList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalRateConverterList
{
  public TSignalRateConverterList() : base()
  {
  }

  public TSignalRateConverterList(IContainer Container) : base(Container)
  {
  }

  public TSignalRateConverterList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalVariableRateConverterList
{
  public TSignalVariableRateConverterList() : base()
  {
  }

  public TSignalVariableRateConverterList(IContainer Container) : base(Container)
  {
  }

  public TSignalVariableRateConverterList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TBandlimitedInterpolatorList
{
  public TBandlimitedInterpolatorList() : base()
  {
  }

  public TBandlimitedInterpolatorList(IContainer Container) : base(Container)
  {
  }

  public TBandlimitedInterpolatorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalEnvelopeDetectorList
{
  public TSignalEnvelopeDetectorList() : base()
  {
  }

  public TSignalEnvelopeDetectorList(IContainer Container) : base(Container)
  {
  }

  public TSignalEnvelopeDetectorList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalDemuxList
{
  public TSignalDemuxList() : base()
  {
  }

  public TSignalDemuxList(IContainer Container) : base(Container)
  {
  }

  public TSignalDemuxList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalMuxList
{
  public TSignalMuxList() : base()
  {
  }

  public TSignalMuxList(IContainer Container) : base(Container)
  {
  }

  public TSignalMuxList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TBandRecord
{
  public TBandRecord() : base()
  {
  }
}

public partial class TSpectrumBands
{
  /// <summary>
  /// The TSpectrumBandsAnalyzer argument is not forwarded; the parameterless base constructor runs
  /// and the argument is not kept in this body.
  /// </summary>
  public TSpectrumBands(TSpectrumBandsAnalyzer AOwner) : base()
  {
  }
}

public partial class TSpectrumBandsAnalyzer
{
  /// <summary>
  /// Only the Component owner form is declared for this analyzer, and the owner goes straight to
  /// the base constructor.
  /// </summary>
  public TSpectrumBandsAnalyzer(Component AOwner) : base(AOwner)
  {
  }
}

public partial class TStaticSpectrumAnalyzer
{
  public TStaticSpectrumAnalyzer() : base()
  {
  }

  public TStaticSpectrumAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TStaticSpectrumAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSpectrumPeaksAnalyzer
{
  /// <summary>
  /// The TSpectrum argument is not passed on, so this constructor does the same work as a
  /// parameterless one, only with a required argument.
  /// </summary>
  public TSpectrumPeaksAnalyzer(TSpectrum AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TSpectrumPeakInterpolation
{
  public TSpectrumPeakInterpolation() : base()
  {
  }
}

public partial class TNormalizedFreq
{
  /// <summary>
  /// Like TNormalizedAmplt below, it takes a TSpectrum owner and calls the parameterless base
  /// constructor without using it.
  /// </summary>
  public TNormalizedFreq(TSpectrum AOwner) : base()
  {
  }
}

public partial class TNormalizedAmplt
{
  /// <summary>
  /// The spectrum owner is not forwarded here either; base() is the only call.
  /// </summary>
  public TNormalizedAmplt(TSpectrum AOwner) : base()
  {
  }
}

public partial class TSpectrumAnalyzer
{
  public TSpectrumAnalyzer() : base()
  {
  }

  public TSpectrumAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TSpectrumAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TCustomSpectrumAnalyzer
{
  public TCustomSpectrumAnalyzer() : base()
  {
  }

  public TCustomSpectrumAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TCustomSpectrumAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSpectrumStats
{
  /// <summary>
  /// The analyzer argument does not reach the base constructor, which is called without arguments.
  /// </summary>
  public TSpectrumStats(TSpectrumAnalyzer AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TSpectrumCZT
{
  /// <summary>
  /// The TSpectrumAnalyzer owner is accepted and not used in this constructor body or its base
  /// call.
  /// </summary>
  public TSpectrumCZT(TSpectrumAnalyzer AOwner) : base()
  {
  }
}

public partial class TSpectrumDescriptor
{
  public TSpectrumDescriptor() : base()
  {
  }
}

public partial class TSpectrumReport
{
  /// <summary>
  /// The TStaticSpectrumAnalyzer argument is not forwarded; base() runs with no link to the
  /// report's analyzer made here.
  /// </summary>
  public TSpectrumReport(TStaticSpectrumAnalyzer AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TSpectrumReportSet
{
  public TSpectrumReportSet() : base()
  {
  }
}

public partial class TStaticSpectrumAnalyzerList
{
  public TStaticSpectrumAnalyzerList() : base()
  {
  }

  public TStaticSpectrumAnalyzerList(IContainer Container) : base(Container)
  {
  }

  public TStaticSpectrumAnalyzerList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TStoredSpectrumAnalyzer
{
  public TStoredSpectrumAnalyzer() : base()
  {
  }

  public TStoredSpectrumAnalyzer(Component AOwner) : base(AOwner)
  {
  }

  public TStoredSpectrumAnalyzer(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalReportSet
{
  public TSignalReportSet() : base()
  {
  }
}

public partial class TSignalReport
{
  /// <summary>
  /// The TSignalAnalyzer owner is not passed to base() and not stored in this body, the same
  /// pattern as TSpectrumReport.
  /// </summary>
  public TSignalReport(TSignalAnalyzer AOwner) : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TSignalWrite
{
  public TSignalWrite() : base()
  {
  }

  public TSignalWrite(Component AOwner) : base(AOwner)
  {
  }

  public TSignalWrite(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalReadList
{
  public TSignalReadList() : base()
  {
  }

  public TSignalReadList(IContainer Container) : base(Container)
  {
  }

  public TSignalReadList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalWriteList
{
  public TSignalWriteList() : base()
  {
  }

  public TSignalWriteList(IContainer Container) : base(Container)
  {
  }

  public TSignalWriteList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TSignalBrowse
{
  public TSignalBrowse() : base()
  {
  }

  public TSignalBrowse(Component AOwner) : base(AOwner)
  {
  }

  public TSignalBrowse(IContainer Container) : base(Container)
  {
  }
}

public partial class TSignalBrowseList
{
  public TSignalBrowseList() : base()
  {
  }

  public TSignalBrowseList(IContainer Container) : base(Container)
  {
  }

  public TSignalBrowseList(TMtxComponent AOwner) : base(AOwner)
  {
  }
}

public partial class TBaseKalmanFilter
{
  /// <summary>
  /// The filter classes get only the parameterless form, which calls the base parameterless
  /// constructor and adds nothing.
  /// </summary>
  public TBaseKalmanFilter() : base()
  {
  }

  /// <summary>
  /// The object holds no resources of its own to release.
  /// </summary>
  public void Dispose()
  {
  }
}

public partial class TKalmanFilter
{
  public TKalmanFilter() : base()
  {
  }
}

public partial class TExtendedKalmanFilter
{
  public TExtendedKalmanFilter() : base()
  {
  }
}

public partial class TVariableBandlimitedInterpolator
{
  /// <summary>
  /// The last class uses the same three component forms, each forwarding its single argument
  /// unchanged to the base constructor.
  /// </summary>
  public TVariableBandlimitedInterpolator() : base()
  {
  }

  public TVariableBandlimitedInterpolator(Component AOwner) : base(AOwner)
  {
  }

  public TVariableBandlimitedInterpolator(IContainer Container) : base(Container)
  {
  }
}

} // namespace Zalveria.Signal
