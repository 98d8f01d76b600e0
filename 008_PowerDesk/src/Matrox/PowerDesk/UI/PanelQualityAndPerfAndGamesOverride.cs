/*
 * Declares an empty attribute that carries no data, so only its presence can matter.
 */
using System;

namespace Matrox.PowerDesk.UI
{
    public class PanelQualityAndPerfAndGamesOverride : Attribute
    {
    }
}
