/*
 * Holds two fixed maps from sub slot place to a tutorial completion report, one for the plaza and
 * one for the window. The static constructor fills both once, before first use. Places Second,
 * Third and Fourth map to the First, Second and Third reports. First has no entry, so looking it
 * up finds nothing.
 */
using System.Collections.Generic;
using SolteRex;


public static class SubEquipmentTutorial
{
    static private Dictionary<ValueWrapper<SubSlotPlace>, TutorialCompletionReport> plazaTutorial;

    static private Dictionary<ValueWrapper<SubSlotPlace>, TutorialCompletionReport> windowTutorial;

    static SubEquipmentTutorial()
    {
        // The report names run one step behind the places, so Second maps to the First report.
        plazaTutorial = new Dictionary<ValueWrapper<SubSlotPlace>, TutorialCompletionReport>()
        {
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Second), TutorialCompletionReport.SubEquipmentFirstPlaza },
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Third),  TutorialCompletionReport.SubEquipmentSecondPlaza},
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Fourth), TutorialCompletionReport.SubEquipmentThirdPlaza },
        };

        windowTutorial = new Dictionary<ValueWrapper<SubSlotPlace>, TutorialCompletionReport>()
        {
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Second), TutorialCompletionReport.SubEquipmentFirstWindow  },
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Third),  TutorialCompletionReport.SubEquipmentSecondWindow },
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Fourth), TutorialCompletionReport.SubEquipmentThirdWindow  },
        };
    }

    /// <summary>
    /// Returns the shared dictionary itself, so any change a caller makes is seen by every later
    /// caller.
    /// </summary>
    static public Dictionary<ValueWrapper<SubSlotPlace>, TutorialCompletionReport> PlazaTutorial
    { get { return plazaTutorial;  } }

    static public Dictionary<ValueWrapper<SubSlotPlace>, TutorialCompletionReport> WindowTutorial
    { get { return windowTutorial; } }
}
