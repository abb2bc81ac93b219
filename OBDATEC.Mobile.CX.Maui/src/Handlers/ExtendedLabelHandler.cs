/*
 * Derives from the stock label handler and adds no behavior of its own.
 */
using Microsoft.Maui.Handlers;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public class ExtendedLabelHandler : LabelHandler
{
    public ExtendedLabelHandler()
    {
    }
    
    void UpdateText(ILabelHandler handler, ILabel view)
    {
    }
}
