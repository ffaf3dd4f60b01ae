using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        // Names of the numbers that the per-slot / per-instrument methods write as literals (see Define.cs).

        //----- Language : Global.Languare
        const int English = Global.English, LanguageCHT = 1, LanguageCHS = 2, FormTraditionalChinese = 1, FormChina = 2;

        //----- Function : index in FunctionString
        const int FUNC_DCV = Global.FUNC_DCV, FUNC_ACV = Global.FUNC_ACV, FUNC_DCI = Global.FUNC_DCI, FUNC_ACI = Global.FUNC_ACI,
                  FUNC_RES = Global.FUNC_2WR, FUNC_4RES = Global.FUNC_2WCOMP, FUNC_FREQ = Global.FUNC_FREQ, FUNC_PERIOD = Global.FUNC_PER,
                  FUNC_TEMP = Global.FUNC_TEMP, FUNC_CAP = Global.FUNC_CAP, FUNC_STRAIN = Global.FUNC_STRAIN;
        const int DCV = Global.DCV, ACV = Global.ACV, DCI = Global.DCI, ACI = Global.ACI, twoOHM = 5, fourOHM = 6, DCFREQ = 7, ACFREQ = 8,
                  Continuity = 9, Diode = 10, CAP = Global.CAP, Strain = 12;
        const int DCVSenseMethodsIndex = 0;     // StrainSenseMethod : voltage

        //----- Card model : index in ScanSlotCardLabel
        const int NoCardIndex = 0, noMUX = 2, noSCANBOX = 7;

        //----- Channel grid columns
        const int ChOnCol = 0, CardChCol = 1, LabelCol = 2, FunctionCol = 3, RangeCol = 4, SpeedCol = 5, ScaleEnableCol = 7,
                  MathCol = 8, BukCol = 9, MathUnitCol = 10, AlarmModeCol = 11, AlarmLCol = 12, AlarmHCol = 13, AlarmOutCol = 14,
                  AlarmOutValueCol = 15, NotesCol = 16;

        //----- ThreadWorker SetupFlag : switch channel setup
        const int MUXCommand = 4;
    }
}
