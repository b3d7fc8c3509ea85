/*
 * Declares the designer-facing signal component types: a chain of TSignal subclasses for
 * multi-rate, interpolation, rate conversion, modulation and buffering, and a set of TSignalList
 * subclasses. The types here carry only attributes, so what they settle is how the Windows Forms
 * designer treats them. That covers whether the toolbox offers them, which embedded bitmap it
 * shows, which serializer writes them into form code and, for two of the lists, which designer
 * edits them.
 */
namespace Zalveria.Signal
{
    /// <summary>
    /// Abstract, so it cannot be instantiated, and hidden from the toolbox. TSignalInterpolator and
    /// TSignalDecimator derive from it, and TSignalEnvelopeDetector derives from TSignalDecimator,
    /// so all three count as TSignalMultiRate.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public abstract class TSignalMultiRate : TSignal
    {
    }

    /// <summary>
    /// ToolboxBitmap(typeof(T), "Name.bmp") looks the image up as an embedded resource in the
    /// assembly holding the type. Each .bmp named in this file must therefore be compiled in under
    /// the matching name, or the custom icon is not found.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalInterpolator), "TSignalInterpolator.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalInterpolator : TSignalMultiRate
    {
    }

    [System.Drawing.ToolboxBitmap(typeof(TSignalDecimator), "TSignalDecimator.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalDecimator : TSignalMultiRate
    {
    }

    [System.Drawing.ToolboxBitmap(typeof(TBandlimitedInterpolator), "TBandlimitedInterpolator.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TBandlimitedInterpolator : TSignal
    {
    }

    /// <summary>
    /// It has no attributes of its own. ToolboxItem and ToolboxBitmap are inheritable attributes,
    /// so the designer sees the ones declared on TBandlimitedInterpolator.
    /// </summary>
    public class TVariableBandlimitedInterpolator : TBandlimitedInterpolator
    {
    }

    /// <summary>
    /// TSignalDemodulator, TSignalModulator and TSignalVariableRateConverter derive from this
    /// class, and TSignalBandpass derives from TSignalDemodulator. Code that accepts a
    /// TSignalRateConverter therefore takes any of them.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalRateConverter), "TSignalRateConverter.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalRateConverter : TSignal
    {
    }

    [System.Drawing.ToolboxBitmap(typeof(TSignalDemodulator), "TSignalDemodulator.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalDemodulator : TSignalRateConverter
    {
    }

    [System.Drawing.ToolboxBitmap(typeof(TSignalModulator), "TSignalModulator.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalModulator : TSignalRateConverter
    {
    }

    /// <summary>
    /// Sits under the demodulator rather than directly under TSignal, so it inherits both
    /// demodulator and rate-converter behaviour.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalBandpass), "TSignalBandpass.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalBandpass : TSignalDemodulator
    {
    }

    /// <summary>
    /// It has a bitmap, but ToolboxItem(false) keeps it off the toolbox, so it can only be created
    /// in code.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalVariableRateConverter), "TSignalVariableRateConverter.bmp")]
    [System.ComponentModel.ToolboxItem(false)]
    public class TSignalVariableRateConverter : TSignalRateConverter
    {
    }

    /// <summary>
    /// Derives from the decimator, so it also counts as a TSignalMultiRate.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalEnvelopeDetector), "TSignalEnvelopeDetector.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalEnvelopeDetector : TSignalDecimator
    {
    }

    /// <summary>
    /// Derives directly from TSignal, as TSignalStoreBuffer does, so neither buffer type is a
    /// subtype of the other.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalBuffer), "TSignalBuffer.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalBuffer : TSignal
    {
    }

    [System.Drawing.ToolboxBitmap(typeof(TSignalStoreBuffer), "TSignalStoreBuffer.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalStoreBuffer : TSignal
    {
    }

    /// <summary>
    /// ZalveriaControlSerializer replaces the default CodeDom serializer when the designer saves this
    /// list to form code; removing the attribute falls back to standard property serialization.
    /// </summary>
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.Drawing.ToolboxBitmap(typeof(TSignalStoreBufferList), "TSignalStoreBufferList.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalStoreBufferList : TSignalList
    {
    }

    /// <summary>
    /// ToolboxItem(false) keeps it off the toolbox. Unlike the neighbouring lists, it declares no
    /// DesignerSerializer of its own.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.Drawing.ToolboxBitmap(typeof(TSignalToComplexList), "TSignalToComplexList.bmp")]
    public class TSignalToComplexList : TSignalList
    {
    }

    [System.Drawing.ToolboxBitmap(typeof(TSignalBufferList), "TSignalBufferList.bmp")]
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalBufferList : TSignalList
    {
    }

    /// <summary>
    /// The editor is named by a type string, so the designer loads it from Zalveria.Signal.Editors.dll
    /// only at design time; renaming or moving SignalFilterListEditor breaks the designer without a
    /// compile error.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Component")]
    [System.ComponentModel.Designer("Zalveria.Signal.SignalFilterListEditor,Zalveria.Signal.Editors.dll")]
    [System.Drawing.ToolboxBitmap(typeof(TSignalFilterList), "TSignalFilterList.bmp")]
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalFilterList : TSignalList
    {
    }

    /// <summary>
    /// Its editor is also named by a type string in Zalveria.Signal.Editors.dll. A rename of
    /// SignalGeneratorListEditor therefore breaks the designer in the same way as for
    /// TSignalFilterList.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TSignalGeneratorList), "TSignalGeneratorList.bmp")]
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.ComponentModel.Designer("Zalveria.Signal.SignalGeneratorListEditor,Zalveria.Signal.Editors.dll")]
    [System.ComponentModel.DesignerCategory("Component")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalGeneratorList : TSignalList
    {
    }

    /// <summary>
    /// Hidden from the toolbox and derived directly from TSignal, outside the rate-converter and
    /// multi-rate chains.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class TSpectrumFilter : TSignal
    {
    }

    /// <summary>
    /// Like the other buffer lists, it is saved by ZalveriaControlSerializer rather than the default
    /// CodeDom serializer.
    /// </summary>
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(TSignalIncBufferList), "TSignalIncBufferList.bmp")]
    public class TSignalIncBufferList : TSignalList
    {
    }

    /// <summary>
    /// Uses the same ZalveriaControlSerializer as TSignalIncBufferList, so both are written to form
    /// code the same way.
    /// </summary>
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.Drawing.ToolboxBitmap(typeof(TSignalDecBufferList), "TSignalDecBufferList.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalDecBufferList : TSignalList
    {
    }

    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.Drawing.ToolboxBitmap(typeof(TSignalDecimatorList), "TSignalDecimatorList.bmp")]
    [System.ComponentModel.ToolboxItem(true)]
    public class TSignalDecimatorList : TSignalList
    {
    }

    /// <summary>
    /// The attribute order differs from its neighbours, but attribute order has no effect on how
    /// the designer reads them.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.Drawing.ToolboxBitmap(typeof(TSignalInterpolatorList), "TSignalInterpolatorList.bmp")]
    public class TSignalInterpolatorList : TSignalList
    {
    }

    /// <summary>
    /// Each list in this file repeats the DesignerSerializer attribute itself. A new list type that
    /// should be saved the same way needs the attribute added in the same form.
    /// </summary>
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(JalraVik.Controls.ZalveriaControlSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Drawing.ToolboxBitmap(typeof(TSignalDemodulatorList), "TSignalDemodulatorList.bmp")]
    public class TSignalDemodulatorList : TSignalList
    {
    }
}
