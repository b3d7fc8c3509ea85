/*
 * Line numbers and column separator for a native text import. Each property reads or writes one
 * value through a Thunks call on the interface pointer at the start of m_Ptr.
 */
using System;

namespace WinDarabNet
{
    public unsafe class TextImportSettings : TextImportSettingsBase
    {

    public sbyte ColumnSeparator
    {
        get
        {
            // Narrowed to sbyte, keeping only the low eight bits: 44 stays 44, but 200 would read
            // back as -56.
            sbyte ret /* return value roundtrip */ = (sbyte)Thunks.crq(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            // The sbyte is sign-extended into ushort, so -1 is sent as 65535 while 59 is sent as
            // 59.
            Thunks.crr(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, (ushort)value);
            GC.KeepAlive(this);
        }
    }
    public int ChannelNamesLine
    {
        get
        {
            // Line numbers pass through unchanged. This class checks neither their range nor their
            // order against ChannelUnitsLine and DataLine.
            int ret /* return value or output */ = Thunks.crs(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Thunks.crt(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public int ChannelUnitsLine
    {
        get
        {
            int ret /* return value or output */ = Thunks.cru(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Thunks.crv(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }
    public int DataLine
    {
        get
        {
            int ret /* return value or output */ = Thunks.crw(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr);
            GC.KeepAlive(this);
            return ret;
        }
        set
        {
            Thunks.crx(this == null ? null : (WinDarab.ITextImportSettings*)*(long*)m_Ptr, value);
            GC.KeepAlive(this);
        }
    }

    public TextImportSettings()
    {
    }





}
}
