using System.Globalization;
using System.Resources;

using WeeButton;
using WeeButton.Constants;

/// <summary>
/// Options shared by every window of the program: the display culture, the units and the
/// managers that read the program's string table. Set up by Program.Main before any window opens.
/// </summary>
public class ProgramOptions
{
    private static ProgramOptions instance_;

    public static ProgramOptions Instance_
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = new ProgramOptions();
            }
            return instance_;
        }
    }

    public CultureInfo Culture_ { get; set; } = CultureInfo.CreateSpecificCulture("en");

    public PhysicsConstants.TempType TempType_ { get; set; } = PhysicsConstants.TempType.TEMP_CELSIUS;

    public PhysicsConstants.PressType PressType_ { get; set; } = PhysicsConstants.PressType.PRESS_PSI;

    // Every manager reads the one string table, WeeButton.TextLabels.
    public ResourceManager WeeTagMainMan_ { get { return TextLabels.ResourceManager; } }

    public ResourceManager WeeTagMissionMan_ { get { return TextLabels.ResourceManager; } }

    public ResourceManager DataMan_ { get { return TextLabels.ResourceManager; } }

    public ResourceManager IButtonMainMan_ { get { return TextLabels.ResourceManager; } }

    public ResourceManager IButtonMissionMan_ { get { return TextLabels.ResourceManager; } }

    public ResourceManager IButtonDownlMan_ { get { return TextLabels.ResourceManager; } }

    public ResourceManager IButtonStopMan_ { get { return TextLabels.ResourceManager; } }
}
