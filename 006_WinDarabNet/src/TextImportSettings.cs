using System;

namespace WinDarabNet
{
    public unsafe class TextImportSettings : TextImportSettingsBase
    {

    public sbyte ColumnSeparator
    {
        get
        {
            // The native character is cut down to a signed byte. Values above 127 come back
            // negative.
            sbyte ret /* return value roundtrip */ = (sbyte)Module1.crq(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            // A negative sbyte sign-extends when cast to ushort. For example, -1 becomes 0xFFFF,
            // not 0xFF.
            Module1.crr(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, (ushort)value);
            GC.KeepAlive(this);
        }
    }
    public int ChannelNamesLine
    {
        get
        {
            int ret /* return value or output */ = Module1.crs(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Module1.crt(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public int ChannelUnitsLine
    {
        get
        {
            int ret /* return value or output */ = Module1.cru(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Module1.crv(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Line numbers are passed to the native side as given, with no range check here.
    /// </summary>
    public int DataLine
    {
        get
        {
            int ret /* return value or output */ = Module1.crw(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Module1.crx(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }

    public TextImportSettings()
    {
    }





}
}
