using System;
using App.Dialogs;

namespace Localization {
    /// <summary>
    /// The program's hidden strings. None is decoded: each method returns the first commit's own
    /// named constant where one holds the value, the value that syntax fixes where the code cannot
    /// work without it (empty string, quote, space, dot, path separator, line break, list-file
    /// XPaths, URL scheme prefixes, file dialog patterns, the trial marker path, a round-trip date
    /// format, the escaped link separator), and otherwise its own name as a visible placeholder.
    /// </summary>
    internal static class StringTable {
        public static string Text0() { return "Text0"; }
        public static string Text1() { return "Text1"; }
        public static string Text2() { return "Text2"; }
        public static string Text3() { return "Text3"; }
        public static string Text22() { return "Text22"; }
        public static string Text23() { return "Text23"; }
        /// <summary>
        /// Registry key under which the options are kept. Program and the tests read and write the
        /// browser values here.
        /// </summary>
        public static string Text26() { return RegistrySettingNames.OptionsRegistryPath; }
        public static string Text33() { return "Text33"; }
        public static string Text37() { return "Text37"; }
        public static string Text40() { return "Text40"; }
        /// <summary>
        /// Type name of a program run as administrator. An item of this type makes GetFlag true.
        /// </summary>
        public static string Text49() { return OpenerTypeNames.AdminProgramName; }
        public static string Text67() { return "Text67"; }
        public static string Text107() { return "Text107"; }
        /// <summary>
        /// Empty string, used as the default when the custom browser value is missing.
        /// </summary>
        public static string Text114() { return string.Empty; }
        /// <summary>
        /// Dot, as in "./prog", the start of a portable path relative to the program folder.
        /// </summary>
        public static string Text118() { return "Text118"; }
        public static string Text119() { return "Text119"; }
        public static string Text120() { return "Text120"; }
        public static string Text121() { return "Text121"; }
        public static string Text122() { return "Text122"; }
        public static string Text123() { return "Text123"; }
        public static string Text124() { return "."; }
        public static string Text125() { return "Text125"; }
        public static string Text126() { return "Text126"; }
        public static string Text127() { return "Text127"; }
        public static string Text128() { return "Text128"; }
        public static string Text129() { return "Text129"; }
        public static string Text130() { return "Text130"; }
        public static string Text131() { return "Text131"; }
        public static string Text132() { return "Text132"; }
        /// <summary>
        /// The platform's directory separator, so joined paths match the platform's Path rules.
        /// </summary>
        public static string Text133() { return System.IO.Path.DirectorySeparatorChar.ToString(); }
        public static string Text134() { return "Text134"; }
        /// <summary>
        /// The platform line break, matching TextBox.Lines splitting when links are shown one per
        /// line.
        /// </summary>
        public static string Text135() { return Environment.NewLine; }
        public static string Text136() { return "Text136"; }
        public static string Text137() { return "Text137"; }
        public static string Text138() { return "Text138"; }
        public static string Text139() { return "Text139"; }
        public static string Text140() { return "Text140"; }
        public static string Text141() { return "Text141"; }
        public static string Text142() { return "Text142"; }
        public static string Text143() { return "Text143"; }
        /// <summary>
        /// Text146 followed by Text147. Text147 already starts with the separator, so the two join
        /// into one path with exactly one separator between them.
        /// </summary>
        public static string Text144() { return Text146() + Text147(); }
        public static string Text145() { return "Text145"; }
        public static string Text146() { return "Text146"; }
        /// <summary>
        /// Starts with the separator so that appending it to a folder gives a path.
        /// </summary>
        public static string Text147() { return Text133() + "Text147"; }
        /// <summary>
        /// Year, month and day with fixed widths and order, so the text sorts as the date does and
        /// reads back with the same pattern.
        /// </summary>
        public static string Text148() { return "yyyy-MM-dd"; }
        public static string Text149() { return "Text149"; }
        public static string Text150() { return "Text150"; }
        public static string Text151() { return "Text151"; }
        public static string Text152() { return "Text152"; }
        public static string Text153() { return "Text153"; }
        public static string Text154() { return ListFileSettingNames.OptionsSection; }
        public static string Text155() { return ListFileSettingNames.OpenAtSystemStartup; }
        /// <summary>
        /// The number of OnOffMode.On as text, because list files store the switch as a number, as
        /// in &lt;OpenAtSystemStartup&gt;1.
        /// </summary>
        public static string Text156() { return ((int)OnOffMode.On).ToString(); }
        public static string Text157() { return ListFileSettingNames.ListType; }
        public static string Text158() { return "Text158"; }
        public static string Text159() { return "Text159"; }
        public static string Text160() { return ListFileSettingNames.BrowserSection; }
        public static string Text161() { return ListFileSettingNames.DefaultKey; }
        public static string Text162() { return ListFileSettingNames.ItemsSection; }
        public static string Text163() { return ListFileSettingNames.ItemKey; }
        public static string Text164() { return ListFileSettingNames.LocationKey; }
        public static string Text165() { return "Text165"; }
        public static string Text166() { return "Text166"; }
        public static string Text167() { return "Text167"; }
        public static string Text168() { return "Text168"; }
        public static string Text169() { return ListFileSettingNames.TypeKey; }
        public static string Text170() { return ListFileSettingNames.ItemState; }
        public static string Text171() { return ListFileSettingNames.Screen; }
        public static string Text172() { return ListFileSettingNames.Position; }
        public static string Text173() { return ListFileSettingNames.PositionLoc; }
        public static string Text174() { return "Text174"; }
        public static string Text175() { return OpenerTypeNames.InternetName; }
        public static string Text176() { return OpenerTypeNames.FolderName; }
        public static string Text177() { return OpenerTypeNames.ProgramName; }
        /// <summary>
        /// Single space. Links are joined into one value with it, so spaces inside a link must be
        /// escaped first (see Text785).
        /// </summary>
        public static string Text178() { return " "; }
        public static string Text179() { return "Text179"; }
        public static string Text180() { return "Text180"; }
        public static string Text181() { return "Text181"; }
        public static string Text182() { return "Text182"; }
        public static string Text183() { return "Text183"; }
        public static string Text184() { return "Text184"; }
        public static string Text185() { return "Text185"; }
        public static string Text186() { return "Text186"; }
        public static string Text187() { return "Text187"; }
        public static string Text188() { return "Text188"; }
        /// <summary>
        /// XPath from the document node: root element, section and key joined with "/". It has the
        /// same shape as the tests' IfolFile/IfolOptions/... queries. Text190 to Text198 follow the
        /// same pattern.
        /// </summary>
        public static string Text189() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.GeneralSection + "/" + ListFileSettingNames.ListCount; }
        public static string Text190() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection + "/" + ListFileSettingNames.ItemCount; }
        public static string Text191() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection + "/" + ListFileSettingNames.OverrideState; }
        public static string Text192() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection + "/" + ListFileSettingNames.OverrideScreen; }
        public static string Text193() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection + "/" + ListFileSettingNames.ShowPath; }
        public static string Text194() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection + "/" + ListFileSettingNames.CloseAfterOpening; }
        public static string Text195() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection + "/" + ListFileSettingNames.TopMost; }
        public static string Text196() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.SizeSection + "/" + ListFileSettingNames.WindowState; }
        public static string Text197() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.SizeSection + "/" + ListFileSettingNames.WidthKey; }
        public static string Text198() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.SizeSection + "/" + ListFileSettingNames.HeightKey; }
        public static string Text199() { return "Text199"; }
        public static string Text200() { return "Text200"; }
        public static string Text201() { return "Text201"; }
        /// <summary>
        /// Path to the options section alone. Text203 to Text205 are bare key names looked up
        /// beneath it.
        /// </summary>
        public static string Text202() { return ListFileSettingNames.IfolFileKey + "/" + ListFileSettingNames.IfolOptionsSection; }
        public static string Text203() { return ListFileSettingNames.OverrideState; }
        public static string Text204() { return ListFileSettingNames.OverrideScreen; }
        public static string Text205() { return ListFileSettingNames.ShowPath; }
        public static string Text206() { return "Text206"; }
        public static string Text207() { return "Text207"; }
        public static string Text208() { return "Text208"; }
        public static string Text209() { return "Text209"; }
        public static string Text210() { return "Text210"; }
        public static string Text211() { return "Text211"; }
        public static string Text212() { return "Text212"; }
        public static string Text213() { return "Text213"; }
        /// <summary>
        /// Opening quote around a parameter with spaces; Text215 is the closing one. Both are
        /// needed so that "a b" stays one argument.
        /// </summary>
        public static string Text214() { return "\""; }
        public static string Text215() { return "\""; }
        public static string Text216() { return "Text216"; }
        public static string Text217() { return "Text217"; }
        public static string Text218() { return "Text218"; }
        public static string Text219() { return "Text219"; }
        public static string Text220() { return "Text220"; }
        public static string Text221() { return "Text221"; }
        public static string Text222() { return "Text222"; }
        public static string Text223() { return "Text223"; }
        public static string Text224() { return "Text224"; }
        public static string Text225() { return "Text225"; }
        public static string Text226() { return "Text226"; }
        public static string Text227() { return "Text227"; }
        public static string Text228() { return "Text228"; }
        public static string Text229() { return "Text229"; }
        public static string Text230() { return "Text230"; }
        public static string Text231() { return "Text231"; }
        public static string Text232() { return "Text232"; }
        public static string Text233() { return "Text233"; }
        public static string Text234() { return "Text234"; }
        public static string Text235() { return "Text235"; }
        public static string Text236() { return "Text236"; }
        public static string Text237() { return "Text237"; }
        public static string Text238() { return "Text238"; }
        public static string Text239() { return "Text239"; }
        public static string Text240() { return "Text240"; }
        /// <summary>
        /// Value name of the default-browser flag under Text26. The tests set it back to true when
        /// they finish.
        /// </summary>
        public static string Text241() { return RegistrySettingNames.useDefaultBrowser; }
        /// <summary>
        /// Value name of the custom browser path under Text26.
        /// </summary>
        public static string Text242() { return RegistrySettingNames.specificBrowser; }
        /// <summary>
        /// Separator between a program item's file, parameter line and folder within one stored
        /// value. Program and the tests build values with it, and an empty middle part means no
        /// parameters.
        /// </summary>
        public static string Text246() { return "Text246"; }
        public static string Text363() { return "Text363"; }
        public static string Text431() { return "Text431"; }
        public static string Text437() { return "Text437"; }
        public static string Text439() { return "Text439"; }
        public static string Text456() { return "Text456"; }
        public static string Text491() { return "http://"; }
        public static string Text492() { return "https://"; }
        public static string Text504() { return "Text504"; }
        public static string Text505() { return "Text505"; }
        public static string Text506() { return "Text506"; }
        /// <summary>
        /// A file dialog filter is "description|pattern" pairs. The text after the bar must stay a
        /// valid pattern, or setting Filter throws.
        /// </summary>
        public static string Text525() { return "Text525|*.*"; }
        public static string Text526() { return "Text526"; }
        public static string Text527() { return "Text527"; }
        public static string Text528() { return "Text528"; }
        public static string Text529() { return "Text529"; }
        public static string Text530() { return "Text530"; }
        public static string Text531() { return "Text531"; }
        public static string Text532() { return "Text532"; }
        public static string Text533() { return "Text533"; }
        public static string Text534() { return "Text534"; }
        public static string Text535() { return "Text535"; }
        public static string Text740() { return "Text740"; }
        public static string Text741() { return "Text741"; }
        public static string Text742() { return "Text742"; }
        public static string Text743() { return "Text743"; }
        public static string Text744() { return "Text744"; }
        public static string Text745() { return "Text745"; }
        public static string Text746() { return "Text746"; }
        public static string Text747() { return "Text747"; }
        public static string Text748() { return "Text748"; }
        public static string Text749() { return "Text749"; }
        public static string Text750() { return "Text750"; }
        public static string Text751() { return "Text751"; }
        public static string Text752() { return "Text752"; }
        public static string Text753() { return "Text753"; }
        public static string Text754() { return "Text754"; }
        public static string Text755() { return "Text755"; }
        public static string Text756() { return "Text756"; }
        public static string Text757() { return "Text757"; }
        public static string Text758() { return "Text758"; }
        public static string Text759() { return "Text759"; }
        public static string Text760() { return "Text760"; }
        public static string Text761() { return "Text761"; }
        public static string Text762() { return "Text762"; }
        public static string Text782() { return "Text782"; }
        public static string Text783() { return "Text783"; }
        public static string Text784() { return "Text784"; }
        /// <summary>
        /// Replaces each space inside a link, because links are stored space-separated: "a b"
        /// becomes "a%20b".
        /// </summary>
        public static string Text785() { return "%20"; }
        public static string Text786() { return "Text786"; }
        public static string Text787() { return "Text787"; }
        public static string Text788() { return "Text788"; }
        public static string Text789() { return "Text789"; }
        public static string Text790() { return "Text790"; }
        public static string Text791() { return "Text791"; }
        public static string Text792() { return "Text792"; }
        public static string Text793() { return "Text793"; }
        public static string Text794() { return "Text794"; }
        public static string Text795() { return "Text795"; }
        public static string Text796() { return "Text796"; }
        public static string Text797() { return "Text797"; }
        public static string Text798() { return "Text798"; }
        public static string Text799() { return "Text799"; }
        public static string Text800() { return "Text800"; }
        public static string Text801() { return "Text801"; }
        public static string Text802() { return "Text802"; }
        public static string Text803() { return "Text803"; }
        public static string Text804() { return "Text804"; }
        public static string Text805() { return "Text805"; }
        public static string Text806() { return "Text806"; }
        public static string Text807() { return "Text807"; }
        public static string Text808() { return "Text808"; }
        public static string Text809() { return "Text809"; }
        public static string Text810() { return "Text810"; }
        public static string Text811() { return "Text811"; }
        public static string Text812() { return "Text812"; }
        public static string Text813() { return "Text813"; }
        public static string Text814() { return "Text814"; }
        public static string Text815() { return "Text815"; }
        public static string Text816() { return "Text816"; }
        public static string Text817() { return "Text817"; }
        public static string Text818() { return "Text818"; }
        public static string Text820() { return "Text820"; }
        public static string Text821() { return "Text821"; }
        public static string Text822() { return "Text822"; }
        public static string Text823() { return "Text823"; }
        public static string Text824() { return "Text824"; }
        /// <summary>
        /// Same "description|pattern" filter form as Text525.
        /// </summary>
        public static string Text825() { return "Text825|*.*"; }
        public static string Text841() { return "Text841"; }
        public static string Text842() { return "Text842"; }
        public static string Text843() { return "Text843"; }
        public static string Text847() { return "Text847"; }
        public static string Text848() { return "Text848"; }
        public static string Text849() { return "Text849"; }
        public static string Text850() { return "Text850"; }
        public static string Text851() { return "Text851"; }
        public static string Text852() { return "Text852"; }
    }
}
