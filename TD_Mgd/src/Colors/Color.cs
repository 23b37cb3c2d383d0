/*
 * Defines the colour-method codes and an immutable colour value that can only be built through its
 * two factories, one for true colour and one for an indexed method.
 */
using System;

namespace Teigha.Colors
{
  public enum ColorMethod
  {
    ByLayer = 0xC0,
    ByBlock = 0xC1,
    ByColor = 0xC2,
    ByAci = 0xC3,
    None = 0xC8,
  }

  /// <summary>
  /// An entity colour: a method (by layer, by block, true colour, index) and its value.
  /// </summary>
  public sealed class Color
  {
    /// <summary>
    /// These are set once in the constructor; the index is 0 for true colours.
    /// </summary>
    readonly ColorMethod m_method;
    readonly short m_index;
    readonly byte m_red, m_green, m_blue;

    Color(ColorMethod method, short index, byte red, byte green, byte blue)
    {
      m_method = method;
      m_index = index;
      m_red = red;
      m_green = green;
      m_blue = blue;
    }

    public static Color FromRgb(byte red, byte green, byte blue)
    {
      return new Color(ColorMethod.ByColor, 0, red, green, blue);
    }

    /// <summary>
    /// Any method is accepted and the RGB parts stay 0, so FromColorIndex(ColorMethod.ByColor,
    /// 5).ToString() gives "0,0,0".
    /// </summary>
    public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
    {
      return new Color(colorMethod, colorIndex, 0, 0, 0);
    }

    public byte Red { get { return m_red; } }

    public byte Green { get { return m_green; } }

    public byte Blue { get { return m_blue; } }

    /// <summary>
    /// FromRgb(255, 128, 0) prints "255,128,0", and FromColorIndex(ColorMethod.ByAci, 1) prints
    /// "ByAci 1".
    /// </summary>
    public override string ToString()
    {
      return m_method == ColorMethod.ByColor
        ? m_red.ToString() + "," + m_green.ToString() + "," + m_blue.ToString()
        : m_method.ToString() + " " + m_index.ToString();
    }
  }

  /// <summary>Gradient fill names.</summary>
  public static class Gradient
  {
  }
}
