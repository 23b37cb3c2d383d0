/*
 * Declares a class that code outside it cannot instantiate, because its only constructor is
 * private.
 */
using MSXML2;

using Seltevel.ApplicationServices;
using ThisObject = XMLUtils;
using Rtml = Seltevel.Runtime;

internal class XMLUtils
{
  private XMLUtils() {}
}
