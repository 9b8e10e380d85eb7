/*
 * Builds the caption, icon path, preview key and visibility of each settings-tree node for a given
 * host type and configuration type, then applies them to the live tab collection. Static factories
 * start from a base model and overwrite selected nodes, and several build on each other: batten
 * and vertical siding start from siding, which starts from log. Because of that chaining, the last
 * assignment made to a node property is the one that stays. The host-type constructor takes a
 * floor or roof model's nodes by reference, and SetTo later copies node data onto the tabs by
 * fixed tab tags. GetPreviewImage maps a tab tag and stud type to a preview key, and SetTabNames
 * relabels rule providers through StudTypeUtilities, with failures swallowed step by step.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses;
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Mark;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;
using ZalvoRo.Revit.FramingExtensions4D.Forms.RP;
using ZalvoRo.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System.Linq;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Класс хранящий всю информацию о дереве элементов из RePanel в дефолт конфигурации
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type of the tree. It starts as FloorFrame from the field initializer, so a model
        /// built only with the parameterless constructor reports FloorFrame. Every factory sets it,
        /// either directly or through the host-type constructor. GetPreviewImage reads it to pick
        /// the "Floor" prefix for Wood models.
        /// </summary>
        public FrameHostType Ft
        {
            get { return _ft; }
            set { _ft = value; }
        }

        /// <summary>
        /// Configuration type. Until something assigns it, it holds the enum's default value. Every
        /// factory sets it, and GetPreviewImage switches on it to choose the prefix of the preview
        /// keys it builds.
        /// </summary>
        public Config.ConfigurationType Ct
        {
            get { return ct; }
            set { ct = value; }
        }

        /// <summary>
        /// The node properties have plain setters that swap the whole node object.
        /// SetTo(TreeNodesInfoVM) uses them so that two models end up sharing the same node
        /// instances. A later change made to a node through one model is then seen through the
        /// other.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set { _commonSettings = value; }
        }

        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set { _wallFraming = value; }
        }

        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set { _windowFraming = value; }
        }

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set { _doorFraming = value; }
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set { _openingFraming = value; }
        }

        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set { _lConnection = value; }
        }

        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set { _tConnection = value; }
        }

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set { _fConnection = value; }
        }

        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set { _vConnection = value; }
        }

        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set { _ridge = value; }
        }

        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set { _nogging = value; }
        }

        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set { _nogging2 = value; }
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set { _verticalNogging = value; }
        }

        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set { _cutOpenings = value; }
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set { _horAdditionalElements = value; }
        }

        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set { _vertHolesElements = value; }
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set { _detailsOnStud = value; }
        }


        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set { _detailsOnHorElements = value; }
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set { _verAdditionalElements = value; }
        }

        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set { _brace = value; }
        }

        /// <summary>
        /// Конструктор для заданного типа основы и материала
        /// </summary>
        /// <param name="ft"></param>
        /// <param name="mt"></param>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Ft is set first, but for non-wall hosts the SetTo call below overwrites it with the
            // factory's value. Any ft other than WallFrame or RoofFrame therefore ends as
            // FloorFrame. The icon paths further down still use the ft argument, not Ft.
            Ft = ft;

            // this() has already run and filled in the default captions. For floor and roof hosts,
            // a fully built factory model is created, and SetTo(this) replaces every node of this
            // instance with that model's node objects, along with Ct (Wood) and Ft. The factories
            // use the parameterless constructor, so this does not recurse. Wall hosts keep their
            // own initializer nodes, and Ct stays at its default.
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame) GetRoofInfo().SetTo(this);
                else GetFloorInfo().SetTo(this);
            }

            // Runs after the floor or roof nodes are in place, so it edits the node objects that
            // will be kept. For wall hosts the Bridging.png icons set here remain. For other hosts
            // the block below overwrites both ResourceImage values, so only the TAG and preview
            // changes survive.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // Runs for every material, so Nogging2's preview key is "Bridging" for wood as well.
            // For floor and roof hosts it replaces whatever prefixed key the factory had written
            // to this node.
            _nogging2.PreviewResourceImage = "Bridging";

            if (ft != FrameHostType.WallFrame)
            {
                // The enum name becomes the image folder. For example, ft = RoofFrame gives
                // "...\Tree\RoofFrame\Noging.png", the same path GetRoofInfo already set.
                // Re-setting it here matters when the steel block above has replaced the icons. An
                // ft without a matching folder name would give a path under a folder named after
                // that enum value.
                var hostName = ft.ToString();

                _nogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + hostName + @"\Noging.png";
                _nogging2.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + hostName + @"\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Backing field for Ft. The FloorFrame initializer is what the parameterless constructor
        /// leaves in place.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Backing field for Ct, with no initializer. GetPreviewImage declares a local string also
        /// named ct, which hides this field inside that method.
        /// </summary>
        Config.ConfigurationType ct;

        /// <summary>
        /// The node fields are created per instance by these initializers, which run before any
        /// constructor body. Every constructor and factory therefore starts from these captions,
        /// icons and strings and overrides only what it needs. Localized captions are looked up at
        /// construction time, so they follow the language active when the model is built.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionCommonSettings"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Common_Settings.png",
			"CommonSettings",
			"WallFrame");

        /// <summary>
        /// The literal caption here is replaced in the parameterless constructor by a caption built
        /// from the host string or, for roofs, a roof-specific key.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM(
            "Wall Framing",
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
            @"\Forms\Resources\Images\Tree\Common_Settings.png",
            "WallFraming",
            "OpeningFrame");

        /// <summary>
        /// WindowFraming and DoorFraming pass their own names as the last argument, while most
        /// framing and connection nodes pass "OpeningFrame". The floor and roof factories then
        /// prefix whatever preview key each node holds with the host name.
        /// </summary>
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionWindowFraming"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Window_Framing.png",
			"WindowFraming",
			"WindowFraming");

        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionDoorFraming"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Door_Framing.png",
			"DoorFraming",
			"DoorFraming");

        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Opening_Framing.png",
			"OpeningFraming",
			"OpeningFrame");

        /// <summary>
        /// The literal English caption is replaced in the parameterless constructor by the
        /// localized "globalCaptionLConnection" text. Only a node taken over from another model
        /// through SetTo keeps that model's caption instead.
        /// </summary>
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
			"L Connection",
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\L_Connections.png",
            "LConnection",
            "OpeningFrame");

        /// <summary>
        /// Like LConnection, this literal caption is overwritten by the localized text in the
        /// parameterless constructor.
        /// </summary>
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
            "T Connection",
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
            @"\Forms\Resources\Images\Tree\T_Connections.png",
            "TConnection",
            "OpeningFrame");

        /// <summary>
        /// The parameterless constructor replaces this caption using a different key,
        /// "globalCaptionFConnection". The key passed here is therefore never what the node shows
        /// once construction finishes.
        /// </summary>
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Free_End_Connection.png",
			"FConnection",
			"OpeningFrame");

        /// <summary>
        /// The parameterless constructor looks up this same key again. The caption only changes if
        /// the localized text differs between the two calls.
        /// </summary>
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\V_Connections.png",
			"VConnection",
            "OpeningFrame");

        /// <summary>
        /// The floor and roof factories later switch this caption to the
        /// "globalCaptionRidgeStudFloor" key and show the node. The log factory hides it, and the
        /// siding-based factories decide its visibility through IsRidgeVisible.
        /// </summary>
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionRidgeStud"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Ridge.png",
			"Ridge",
			"OpeningFrame");

        /// <summary>
        /// Nogging and Nogging2 share Noging.png and the "Nogging" third argument but differ in
        /// caption and last argument. The steel branch of the host-type constructor gives Nogging
        /// the same TAG and preview as Nogging2.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionNogging1"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" + 
			@"\Forms\Resources\Images\Tree\Noging.png",
			"Nogging",
			"Nogging");

        /// <summary>
        /// SetTo(TreeTabs) applies this node both to a tab tagged "Nogging2" and to one tagged
        /// "Bridging2", so both tabs end up with this caption, image and visibility.
        /// </summary>
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionNogging2"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" + 
			@"\Forms\Resources\Images\Tree\Noging.png",
			"Nogging",
			"Bridging");

        /// <summary>
        /// This node and the six after it all pass "Nogging" as the third argument. Tab matching in
        /// SetTo(TreeTabs) uses fixed literal tags, not these values, so sharing the string does
        /// not merge their tabs.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"),
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
            @"\Forms\Resources\Images\Tree\SecondaryNoging.png",
            "Nogging",
            "SecondaryNoggingNotAlternating");

        /// <summary>
        /// Its caption key is the same "tab..." key that SetTabNames leaves alone for other tabs.
        /// The floor, roof and siding factories replace it with the "...Floor" variant for non-wall
        /// hosts.
        /// </summary>
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\CutOpenings.png",
			"Nogging",
			"HorizontalServiceHoles");

        /// <summary>
        /// Shown by the log, nailer, siding and batten factories. The siding-based non-wall branch
        /// gives it an icon from the host's own "Frame" folder.
        /// </summary>
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\AddHor.png",
			"Nogging",
			"AddHorElement");

        /// <summary>
        /// SetTo(TreeTabs) finds its tab under "VerHoleElements", a spelling that differs from the
        /// property name VertHolesElements. SetTabNames skips tabs with that tag.
        /// </summary>
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabVerticalServiceHoles"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\VerticalHoles.png",
			"Nogging",
            "AddVerHoles");

        /// <summary>
        /// Starts with VerticalHoles.png and the same last argument as _detailsOnHorElements. The
        /// floor and roof factories give both nodes DetailsOnHorizontal.png.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnStud"),
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
            @"\Forms\Resources\Images\Tree\VerticalHoles.png",
            "Nogging",
            "AddDetailsonHorizontal");

        /// <summary>
        /// The tab tagged "DetailsOnHorElements" receives this node's data in SetTo, but
        /// SetTabNames never renames its providers.
        /// </summary>
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"),
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
            @"\Forms\Resources\Images\Tree\DetailsOnHorizontal.png",
            "Nogging",
            "AddDetailsonHorizontal");

        /// <summary>
        /// The floor and roof factories set the same caption key again after changing the icon, so
        /// the caption is unchanged there.
        /// </summary>
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"),
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\AddVer.png",
            "Nogging",
			"AddVerElement");

        /// <summary>
        /// The log and nailer factories hide this node. The siding-based factories show it only
        /// when IsBraceVisible returns true.
        /// </summary>
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(
			FramingLocalizationUtils.GetString("globalCaptionBracing"),
			"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
			@"\Forms\Resources\Images\Tree\Bracing.png",
			"Brace",
			"Bracing");


        /// <summary>
		/// Стандартный конструктор
		/// </summary>
        public TreeNodesInfoVM()
        {
            //Default
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");

            // This roof check runs after the generic caption, so for roofs the host string is
            // discarded. GLOBAL_STATE is read at construction, so a model built before the global
            // state changes keeps the older caption.
            if(GLOBAL_STATE.IsRoof()) _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");

            // These four lines overwrite the captions passed to the initializers. The captions
            // come out localized no matter which constructor or factory created the model.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }

        /// <summary>
		/// Информация для типа FloorFrame
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Uses the parameterless constructor, so Ft and Ct are set explicitly below, and the
            // steel and nogging handling of the host-type constructor does not run here. Callers
            // using the host-type constructor get that handling applied afterwards, on the nodes
            // this method returns.
            var model = new TreeNodesInfoVM();

            model.Ft = FrameHostType.FloorFrame;
            model.Ct = Config.ConfigurationType.Wood;

            // All icons move to the FloorFrame folder, replacing the generic paths from the field
            // initializers.
            model.CommonSettings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component"
                + @"\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
            model.WallFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
            model.WindowFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
            model.DoorFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
            model.OpeningFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
            model.LConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
            model.TConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
            model.FConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
            model.VConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
            model.Ridge.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
            model.Nogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
            model.Nogging2.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            // VerticalNogging reuses ContinuousNoging.png, the same file Nogging2 gets just above.
            model.VerticalNogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            model.Brace.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\Bracing.png";
            model.HorAdditionalElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
            model.VerAdditionalElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
            model.CutOpenings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
            // Both details nodes point to DetailsOnHorizontal.png in this factory.
            model.DetailsOnHorElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            model.DetailsOnStud.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            model.VertHolesElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";

            // Assigned outright and left out of the prefix pass below, so it stays
            // "FloorWallFrame" rather than gaining a second "Floor".
            model.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            // The details and service-hole nodes switch to the "...Floor" caption keys.
            model.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            model.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            model.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            model.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            model.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            
            // Window framing and ridge are shown, while door framing and the L, T and V
            // connections are hidden. FConnection, the nogging nodes and the remaining nodes keep
            // the visibility they had after construction.
            model.WindowFraming.IsVisible = true;
            model.DoorFraming.IsVisible = false;
            model.Ridge.IsVisible = true;
            model.LConnection.IsVisible = false;
            model.TConnection.IsVisible = false;
            model.VConnection.IsVisible = false;

            // The ridge caption changes to the floor key, matching the node being made visible
            // above.
            model.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // The prefix is prepended to whatever key each node already has. For example,
            // WindowFraming's "WindowFraming" becomes "FloorWindowFraming", and OpeningFraming's
            // "OpeningFrame" becomes "FloorOpeningFrame". Brace is deliberately left unprefixed,
            // so it keeps "Bracing".
            const string preview = "Floor";
            //ТЕПЕРЬ ПРОХОДИМ И ИЗМЕНЯЕМ ВСЕ ВИДИМЫЕ ПРЕВЬЮХИ
            model.WallFraming.PreviewResourceImage = preview + model.WallFraming.PreviewResourceImage;
            model.WindowFraming.PreviewResourceImage = preview + model.WindowFraming.PreviewResourceImage;
            model.DoorFraming.PreviewResourceImage = preview + model.DoorFraming.PreviewResourceImage;
            model.OpeningFraming.PreviewResourceImage = preview + model.OpeningFraming.PreviewResourceImage;

            model.LConnection.PreviewResourceImage = preview + model.LConnection.PreviewResourceImage;
            model.TConnection.PreviewResourceImage = preview + model.TConnection.PreviewResourceImage;
            model.FConnection.PreviewResourceImage = preview + model.FConnection.PreviewResourceImage;
            model.VConnection.PreviewResourceImage = preview + model.VConnection.PreviewResourceImage;

            model.Ridge.PreviewResourceImage = preview + model.Ridge.PreviewResourceImage;
            // Nogging, Nogging2 and VerticalNogging get the same prefix. If the host-type
            // constructor later runs with this model, Nogging2's prefixed key is replaced by
            // "Bridging".
            model.Nogging.PreviewResourceImage = preview + model.Nogging.PreviewResourceImage;
            model.Nogging2.PreviewResourceImage = preview + model.Nogging2.PreviewResourceImage;
            model.VerticalNogging.PreviewResourceImage = preview + model.VerticalNogging.PreviewResourceImage;
            model.Brace.PreviewResourceImage = model.Brace.PreviewResourceImage;

            // The returned model owns fresh node objects. SetTo(TreeNodesInfoVM) may hand those
            // same objects to another model.
            return model;
        }

        /// <summary>
		/// Информация для типа RoofFrame
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Mirrors GetFloorInfo with the RoofFrame folder and the "Roof" prefix.
            // GetPreviewImage still maps a Wood model on a non-wall host to the "Floor" prefix,
            // while this method prefixes the node keys with "Roof".
            var model = new TreeNodesInfoVM();

            model.Ft = FrameHostType.RoofFrame;
            model.Ct = Config.ConfigurationType.Wood;

            model.CommonSettings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component"
                + @"\Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";
            model.WallFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";
            model.WindowFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";
            model.DoorFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";
            model.OpeningFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";
            model.LConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";
            model.TConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";
            model.FConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";
            model.VConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";
            model.Ridge.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Ridge.png";
            model.Nogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Noging.png";
            model.Nogging2.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            model.VerticalNogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            model.Brace.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\Bracing.png";
            model.HorAdditionalElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\AddHor.png";
            model.VerAdditionalElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\AddVer.png";
            model.CutOpenings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\CutOpenings.png";
            model.DetailsOnHorElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            model.DetailsOnStud.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            model.VertHolesElements.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\RoofFrame\VerticalHoles.png";

            // Set before the prefix pass and left out of it, so the key stays "RoofWallFrame".
            model.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            model.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            // These captions use the same "...Floor" keys as the floor factory, so roof and floor
            // trees show identical texts for these nodes.
            model.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            model.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            model.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            model.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");


            // Same visibility profile as the floor factory.
            model.WindowFraming.IsVisible = true;
            model.DoorFraming.IsVisible = false;
            model.Ridge.IsVisible = true;
            model.LConnection.IsVisible = false;
            model.TConnection.IsVisible = false;
            model.VConnection.IsVisible = false;

            model.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");

            // Prepends "Roof" to the key each node holds at this point. For example,
            // OpeningFraming's key from construction becomes "Roof" followed by that key.
            const string preview = "Roof";
            //ТЕПЕРЬ ПРОХОДИМ И ИЗМЕНЯЕМ ВСЕ ВИДИМЫЕ ПРЕВЬЮХИ
            model.WallFraming.PreviewResourceImage = preview + model.WallFraming.PreviewResourceImage;
            model.WindowFraming.PreviewResourceImage = preview + model.WindowFraming.PreviewResourceImage;
            model.DoorFraming.PreviewResourceImage = preview + model.DoorFraming.PreviewResourceImage;
            model.OpeningFraming.PreviewResourceImage = preview + model.OpeningFraming.PreviewResourceImage;

            model.LConnection.PreviewResourceImage = preview + model.LConnection.PreviewResourceImage;
            model.TConnection.PreviewResourceImage = preview + model.TConnection.PreviewResourceImage;
            model.FConnection.PreviewResourceImage = preview + model.FConnection.PreviewResourceImage;
            model.VConnection.PreviewResourceImage = preview + model.VConnection.PreviewResourceImage;

            model.Ridge.PreviewResourceImage = preview + model.Ridge.PreviewResourceImage;
            model.Nogging.PreviewResourceImage = preview + model.Nogging.PreviewResourceImage;
            model.Nogging2.PreviewResourceImage = preview + model.Nogging2.PreviewResourceImage;
            model.VerticalNogging.PreviewResourceImage = preview + model.VerticalNogging.PreviewResourceImage;
            model.Brace.PreviewResourceImage = model.Brace.PreviewResourceImage;

            return model;
        }

        /// <summary>
		/// Информация для типа конфигурации LogConfiguration
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Built with the host-type constructor for WallFrame and Wood, so Ft is WallFrame, the
            // floor or roof copy and the steel branch are skipped, and Nogging2's preview is
            // briefly "Bridging". Ct then becomes WoodLog, which GetPreviewImage maps to the "Log"
            // prefix.
            var model = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Wood);
            model.Ct = Config.ConfigurationType.WoodLog;

            // Icons move to the Log folder. Previews here are set to fixed "Log..." keys rather
            // than prefixed the way the floor and roof factories do it.
            model.CommonSettings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component"
                + @"\Forms\Resources\Images\Tree\Log\Common_Settings.png";
            model.CommonSettings.PreviewResourceImage = "LogWallFrame";
            model.WallFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
            model.WindowFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Window_Framing.png";
            // Window, door and opening framing all start with the same "LogOpeningFrame" preview.
            // Door framing gets a different key further down.
            model.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            model.DoorFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Door_Framing.png";
            model.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            model.OpeningFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
            model.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            model.LConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\L_Connections.png";
            model.TConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\T_Connections.png";
            model.FConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
            model.VConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\V_Connections.png";
            model.Ridge.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Ridge.png";
            // Nogging2's preview set a few lines below replaces the "Bridging" key left by the
            // host-type constructor.
            model.Nogging.PreviewResourceImage = "LogOpeningFrame";
            model.Nogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Noging.png";
            model.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            model.Nogging2.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Noging.png";
            model.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            model.VerticalNogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
            // A literal caption, not a localized one. GetSidingInfo replaces it for siding-based
            // models.
            model.Nogging.DisplayName = "Wood Log";
            model.Brace.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Log\Bracing.png";

            // Brace, ridge, cut openings, vertical holes and both details nodes are hidden. All
            // four connections and the additional-element nodes are shown.
            model.Brace.IsVisible = false;
            model.Ridge.IsVisible = false;
            model.LConnection.IsVisible = true;
            model.TConnection.IsVisible = true;
            model.VConnection.IsVisible = true;
            model.FConnection.IsVisible = true;
            model.CutOpenings.IsVisible = false;
            model.HorAdditionalElements.IsVisible = true;
            model.DetailsOnStud.IsVisible = false;
            model.VerAdditionalElements.IsVisible = true;
            model.VertHolesElements.IsVisible = false;
            model.DetailsOnHorElements.IsVisible = false;

            // This later assignment replaces the "LogOpeningFrame" door preview set above and is
            // the value the factory returns.
            model.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

            // All four connection nodes share one preview key in log models.
            model.LConnection.PreviewResourceImage = "LogOpeningFrame";
            model.TConnection.PreviewResourceImage = "LogOpeningFrame";
            model.FConnection.PreviewResourceImage = "LogOpeningFrame";
            model.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // The last icon assignment for Nogging2 in this method, so the shared Tree\Noging.png
            // replaces the Log folder path set above.
            model.Nogging2.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Noging.png";

            return model;
        }

        /// <summary>
		/// Информация для типа конфигурации NailerConfiguration или HorizontalNailerConfiguration
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            // Starts from a wall-host model. Ct comes straight from cf, so one factory serves
            // every configuration type the caller passes. If cf is none of the types
            // GetPreviewImage lists, that method uses an empty prefix for this model.
            var model = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Wood);
            model.Ct = cf;

            model.CommonSettings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component"
                + @"\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
            // Only CommonSettings gets a new preview key. Every other node keeps the key it had
            // after construction, including Nogging2's "Bridging".
            model.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            model.WallFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
            model.WindowFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
            model.DoorFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
            model.OpeningFraming.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
            model.LConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\L_Connections.png";
            model.TConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\T_Connections.png";
            model.FConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
            model.VConnection.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\V_Connections.png";
            model.Ridge.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Ridge.png";
            model.Nogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Noging.png";
            // Nogging2 reuses the same Nail\Noging.png as Nogging.
            model.Nogging2.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Noging.png";
            model.VerticalNogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
            model.Brace.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Nail\Bracing.png";

            // The connection nodes other than TConnection, along with window, door and opening
            // framing and ridge, keep their visibility from construction.
            model.Brace.IsVisible = false;
            // Follows IsHorizontalNoggingVisible, so under the concrete tool this node is hidden
            // unless OPEN_ALL_TREE is set.
            model.Nogging.IsVisible = IsHorizontalNoggingVisible(model.Ct);
            model.Nogging2.IsVisible = true;
            model.TConnection.IsVisible = false;
            model.DetailsOnStud.IsVisible = false;
            model.CutOpenings.IsVisible = false;
            model.HorAdditionalElements.IsVisible = true;
            model.VerAdditionalElements.IsVisible = true;
            model.VertHolesElements.IsVisible = false;
            model.DetailsOnHorElements.IsVisible = false;

            // This assignment comes after the false above, so TConnection ends up visible.
            model.TConnection.IsVisible = true;

            return model;
        }

        /// <summary>
		/// Информация для типа конфигурации JambSideConfiguration или VerticalSidingConfiguration
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // Chains GetSidingInfo, which chains GetLogInfo. Ct is first Siding while the siding
            // visibility rules run, then becomes VerticalSiding here, which GetPreviewImage maps
            // to the "VerticalSiding" prefix. The visibility helpers return the same answer for
            // either type.
            var model = GetSidingInfo(ft);
            model.Ct = Config.ConfigurationType.VerticalSiding;

            // Replaces the siding preview keys with "VerticalSiding..." ones. For non-wall hosts
            // this includes the "LogOpeningFrame" keys GetSidingInfo set. VConnection keeps the
            // key it already had.
            model.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            model.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";

            model.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            model.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            model.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";

            // Also replaces the non-wall door preview "LogOpeningFrame" that GetSidingInfo set.
            model.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            // Nogging2 gets the generic Noging.png for every host, replacing the flooring icon
            // that non-wall siding models had.
            model.Nogging2.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\Noging.png";

            // Both nogging previews return to "LogOpeningFrame". For wall hosts this overwrites
            // the "NoggingNotAlternating" key from GetSidingInfo.
            model.Nogging.PreviewResourceImage = "LogOpeningFrame";
            model.Nogging2.PreviewResourceImage = "LogOpeningFrame";

            model.VerticalNogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";

            // This second assignment replaces the one just above, so VerticalNoging.png is the
            // icon kept.
            model.VerticalNogging.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            // Applies to every host, replacing the floor or roof flooring icon that GetSidingInfo
            // set for CommonSettings.
            model.CommonSettings.ResourceImage =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                @"\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            return model;
        }

        /// <summary>
		/// Информация для типа конфигурации SidingConfiguration, FlooringConfiguration или RoofingConfiguration
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Chains GetLogInfo, so everything set there applies unless changed here. Ct becomes
            // Siding, which GetPreviewImage maps to the same "Log" prefix as WoodLog.
            var model = GetLogInfo(ft);
            model.Ct = Config.ConfigurationType.Siding;

            model.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Uses the two-argument GetString overload with a literal second argument.
            model.Nogging.DisplayName = FramingLocalizationUtils.GetString(
                "enumFrameLayerTypeSiding", "Horizontal Siding");
            model.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString(
                "globalCaptionVerticalSiding");
            
            // pn is "Roof" only for RoofFrame; any other non-wall host uses "Floor".
            if (ft!=FrameHostType.WallFrame)
            {
                var pn = "Floor";
                if (ft == FrameHostType.RoofFrame) pn = "Roof";

                // Icons come from the pn + "_Flooring" folder. For example, a RoofFrame host gives
                // "...\Tree\Roof_Flooring\Common_Settings.png".
                model.CommonSettings.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Common_Settings.png";
                // This preview key is assigned again later in this branch with the same value.
                model.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                model.WallFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Wall_Framing.png";
                model.WindowFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Window_Framing.png";
                model.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                model.DoorFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Door_Framing.png";
                model.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                model.OpeningFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Opening_Framing.png";
                model.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                model.LConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\L_Connections.png";
                model.TConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\T_Connections.png";
                model.FConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Free_End_Connection.png";
                model.VConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\V_Connections.png";
                model.Ridge.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Ridge.png";
                model.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Nogging and Nogging2 both reuse the folder's Common_Settings.png as their icon.
                model.Nogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Common_Settings.png";
                model.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                model.Nogging2.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Common_Settings.png";
                model.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                // VerticalNogging gets FLFlooring.png. GetVerticalSidingInfo and GetBattenInfo
                // later replace this icon.
                model.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\FLFlooring.png";
                // A literal caption for Nogging2, the second nogging node.
                model.Nogging2.DisplayName = "Flooring";
                model.Brace.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Flooring\Bracing.png";

                model.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // This non-wall profile undoes part of the log one: L, T and V connections are
                // hidden again, while Nogging2 and VerticalNogging are shown.
                model.WallFraming.IsVisible = true;
                model.WindowFraming.IsVisible = true;
                model.DoorFraming.IsVisible = false;
                model.LConnection.IsVisible = false;
                model.FConnection.IsVisible = true;
                // Ridge visibility is computed here and again after the branch. The later call
                // decides, and both give the same answer for the same global state.
                model.Ridge.IsVisible = IsRidgeVisible(model.Ct);
                model.VConnection.IsVisible = false;
                model.TConnection.IsVisible = false;
                model.Nogging2.IsVisible = true;
                model.Brace.IsVisible = false;

                model.VerticalNogging.IsVisible = true;
                // Horizontal nogging is hidden under the concrete tool unless OPEN_ALL_TREE is
                // set.
                model.Nogging.IsVisible = IsHorizontalNoggingVisible(model.Ct);

                // Replaces the siding captions set at the top of this method with the longitudinal
                // and transverse flooring keys, whose "glocal" spelling must match the resource
                // names.
                model.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                model.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");


                // These three nodes use the pn + "Frame" folder, the same one GetFloorInfo and
                // GetRoofInfo use, not the _Flooring folder.
                model.VerAdditionalElements.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"Frame\AddVer.png";
                model.HorAdditionalElements.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"Frame\AddHor.png";
                model.CutOpenings.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"Frame\CutOpenings.png";
            }
            else
            {
                // Wall host: vertical siding and nogging nodes get the wall-specific icons and
                // previews.
                model.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                model.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
                // Nogging2's preview becomes "NoggingNotAlternating", replacing the
                // "LogOpeningFrame" key from the log factory.
                model.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                model.Nogging2.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\Noging.png";

                // Replaces the VerticalSiding\Noging.png assigned just above, so
                // VerticalNoging.png is the icon kept.
                model.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

                // The same door preview the log factory ends with, set again explicitly here.
                model.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

                model.LConnection.PreviewResourceImage = "LogOpeningFrame";
                model.TConnection.PreviewResourceImage = "LogOpeningFrame";
                model.FConnection.PreviewResourceImage = "LogOpeningFrame";
                model.VConnection.PreviewResourceImage = "LogOpeningFrame";
                // L, F and T connections stay visible for wall-hosted siding, matching the log
                // profile.
                model.LConnection.IsVisible = true;
                model.FConnection.IsVisible = true;
                model.Ridge.IsVisible = IsRidgeVisible(model.Ct);

                model.TConnection.IsVisible = true;
            }

            // Shared tail for every host: cut openings are shown, overriding the log factory's
            // hidden state, and the vertical holes and both details nodes stay hidden.
            model.CutOpenings.IsVisible = true;
            model.Ridge.IsVisible = IsRidgeVisible(model.Ct);
            model.HorAdditionalElements.IsVisible = true;
            model.VerAdditionalElements.IsVisible = true;
            // Brace visibility follows the concrete-tool rule instead of the log factory's plain
            // false.
            model.Brace.IsVisible = IsBraceVisible(model.Ct);
            model.DetailsOnStud.IsVisible = false;
            model.VertHolesElements.IsVisible = false;
            model.DetailsOnHorElements.IsVisible = false;
            

            return model;
        }
        /// <summary>
        /// Returns IsConcreteVisible(), so for a given global state every configuration type gets
        /// the same answer.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Same result as IsRidgeVisible for any configuration type.
        /// </summary>
        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// Used by the nailer and siding factories to decide Nogging visibility.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True unless the concrete tool is active. Under the concrete tool it is true only when
        /// OPEN_ALL_TREE is set. SetTo also skips writing visibility when OPEN_ALL_TREE is set, so
        /// the flag is checked in both places.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
		/// Информация для типа конфигурации BattenConfiguration
		/// </summary>
		/// <returns></returns>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Chains GetSidingInfo and therefore GetLogInfo, so the siding visibility and host
            // branches have already run. Ct becomes Batting, which GetPreviewImage maps to the
            // "Batten" prefix.
            var model = GetSidingInfo(ft);
            model.Ct = Config.ConfigurationType.Batting;

            model.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // A literal caption that replaces the localized one GetSidingInfo set. Both host
            // branches below then replace it again.
            model.Nogging.DisplayName= "Horizontal Siding";

            // Framing, nogging and connection previews all share "BattenOpeningFrame". For
            // non-wall hosts, L, T and F connections are switched again below, so VConnection
            // keeps this key.
            model.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            model.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            model.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";

            model.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            model.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            model.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";

            model.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            model.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            model.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            model.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            
            // pn is "Roof" only for RoofFrame; every other non-wall host uses "Floor".
            if (ft!=FrameHostType.WallFrame)
            {
                var pn = "Floor";
                if (ft==FrameHostType.RoofFrame) pn = "Roof";

                // Icons come from the pn + "_Batten" folder. For example, a FloorFrame host gives
                // "...\Tree\Floor_Batten\Common_Settings.png".
                model.CommonSettings.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Common_Settings.png";
                model.WallFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Wall_Framing.png";
                model.WindowFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Window_Framing.png";
                model.DoorFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Door_Framing.png";
                model.OpeningFraming.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Opening_Framing.png";
                model.LConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\L_Connections.png";
                model.TConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\T_Connections.png";
                model.FConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Free_End_Connection.png";
                model.VConnection.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\V_Connections.png";
                model.Ridge.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Ridge.png";
                model.Nogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Noging.png";
                model.Nogging2.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Noging.png";
                // VerticalNogging is the exception: its icon comes from the pn + "Frame" folder,
                // the same ContinuousNoging.png the floor and roof factories use.
                model.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"Frame\ContinuousNoging.png";

                model.Brace.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\" + pn + @"_Batten\Bracing.png";

                // Replaces the "FlooringWallFrame" key that GetSidingInfo set for non-wall hosts.
                model.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                model.Nogging.DisplayName = "Batten";

                // Only L, T and F connections change to "BattenFreeEnd"; VConnection keeps
                // "BattenOpeningFrame".
                model.LConnection.PreviewResourceImage = "BattenFreeEnd";
                model.TConnection.PreviewResourceImage = "BattenFreeEnd";
                model.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // Nogging2 is hidden here even though GetSidingInfo showed it for non-wall hosts.
                // The "Flooring" caption it got there no longer appears.
                model.WallFraming.IsVisible = true;
                model.LConnection.IsVisible = false;
                model.FConnection.IsVisible = true;
                model.Ridge.IsVisible = IsRidgeVisible(model.Ct);
                model.TConnection.IsVisible = false;
                model.Nogging2.IsVisible = false;

                model.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall host: the nogging nodes are relabelled with the localized horizontal-nailer
                // captions.
                model.VerticalNogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
                model.Nogging.DisplayName =
                    FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                model.Nogging2.DisplayName =
                    FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                model.Nogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\Noging.png";

                // Replaces the generic icon assigned just above, so Nogging keeps
                // HorizontalNailer\Noging.png.
                model.Nogging.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                // CommonSettings uses the same HorizontalNailer icon as Nogging.
                model.CommonSettings.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";

                // Nogging2 keeps the generic Noging.png, which GetSidingInfo had already set for
                // wall hosts.
                model.Nogging2.ResourceImage =
                    "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component" +
                    @"\Forms\Resources\Images\Tree\Noging.png";
                model.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                model.LConnection.IsVisible = true;
                model.FConnection.IsVisible = true;
                model.Ridge.IsVisible = IsRidgeVisible(model.Ct);
            }

            // Runs for both hosts and replaces the vertical-siding or longitudinal-flooring
            // caption GetSidingInfo set.
            model.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            
            return model;
        }

        /// <summary>
        /// Устанавливает значения текущего объекта в объект информации о дереве TreeInfo
        /// </summary>
        /// <param name="TreeInfo"></param>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            // A null target is ignored. The source's nodes are not checked, so null nodes are
            // copied as they are.
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;

                // Nodes are assigned, not cloned. After the call both models share the same node
                // objects, which is how the host-type constructor takes over a factory's nodes.
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;

                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Метод для установки значений из текущей информации о дереве во вкладки RePanel
        /// </summary>
        /// <param name="TreeTabs">Коллекция всех вкладок из RePanel</param>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // Each tag is applied inside its own try, so a failure for one tag skips only that
            // tag. If TreeTabs is null, every FirstOrDefault call throws, each throw is caught,
            // and nothing changes.
            try
            {
                // FirstOrDefault takes the first tab with the tag and returns null when none
                // matches, which the private SetTo ignores. A null entry in the collection makes
                // the lambda throw, so that tag is skipped.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            try
            {
                // "Bridging" and "Bridging2" tabs receive the Nogging and Nogging2 nodes, so each
                // of them ends with the same caption, image and visibility as its nogging
                // counterpart.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            try
            {
                // The tab tag "VerHoleElements" maps to the VertHolesElements node.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }

            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Преобразует информацию из info к элементу RePanel
        /// </summary>
        /// <param name="realNode"></param>
        /// <param name="nodeInfo"></param>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            // Any exception, such as a null nodeInfo, is swallowed. Properties assigned before the
            // exception keep their new values.
            try
            {
                if (realNode != null)
                {
                    // Name and image are written whenever a tab is found, whatever the global
                    // settings.
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;

                    // When OPEN_ALL_TREE is set, the tab's visibility is left as it is, so the
                    // IsVisible values the factories computed have no effect on the tabs.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Возвращает наименование картинки для конкретного типа стада, где tag — тег вкладки
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="studType"></param>
        /// <returns></returns>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // This local string hides the field ct inside this method. Code here that means the
            // configuration type must use Ct.
            string ct = "";

            // Chooses the prefix that is glued to fixed key names below. For example, Batting
            // gives "Batten" and Siding gives "Log". Wood gives "Floor" for any non-wall host,
            // including RoofFrame, and an empty string on a wall host. Any other type also leaves
            // the prefix empty.
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    ct = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    ct = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    ct = "Batten";
                    break;
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame) ct = "Floor";
                    break;
            }

            try
            {
                // A null tag matches no case and falls to the default branch without throwing.
                switch (tag)
                {
                    // The door sill case returns the window sill key. For example, Ct = Batting
                    // with SillStud gives "BattenWindowFraming_Sill".
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return ct + "DoorFraming_Header";
                            case StudType.KingStud:
                                return ct + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                return ct + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return ct + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return ct + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return ct + "DoorFraming_Top_Cripple_Studs";
                            case StudType.BottomCripleStud:
                            case StudType.BottomTrimmerStud:
                            // The fallback returns the node's stored preview key without the
                            // prefix, because the factories already store prefixed or fixed keys
                            // on the nodes.
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }
                    case "WindowFraming":
                    case "OpeningFraming":
                        // Window and opening tabs share one mapping. For example, Ct = WoodLog
                        // with KingStud gives "LogWindowFraming_King_Studs".
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return ct + "WindowFraming_Header";
                            case StudType.KingStud:
                                return ct + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return ct + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return ct + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return ct + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return ct + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return ct + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return ct + "WindowFraming_Bottom_Trimmer_Studs";
                            // Other stud types fall back to WindowFraming's stored key, even when
                            // the tag is "OpeningFraming".
                            default:
                                return WindowFraming.PreviewResourceImage;
                        }
                    default:
                        // Any other tag, including connection and nogging tabs, is resolved by
                        // stud type alone, except for the bottom-plate and nogging cases below.
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return ct + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // The tag selects the bottom-plate variant and must match exactly,
                                // including the double underscore in "Bottom_Plate__Not_Cut". For
                                // example, a Wood wall model with "Bottom_Plate_Cut" gives
                                // "WallFraming_Bottom_Plate_Cut".
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return ct + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return ct + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return ct + "WallFraming_Bottom_Plate";
                                }
                            // The tag itself becomes the key name. For example, Ct = Batting with
                            // tag "Nogging" gives "BattenNogging", and a null tag gives the prefix
                            // alone.
                            case StudType.NoggingStud:
                                return ct + tag;
                            case StudType.VerticalStud:
                                return ct + "WallFraming_Vertical_Stud";
                            case StudType.WallEndFEnd:
                            default:
                                return ct + "OpeningFrame";
                        }
                }
            }
            catch
            {
                // Any exception inside the mapping yields OpeningFraming's stored preview key.
                return OpeningFraming.PreviewResourceImage;
            }
        }

        /// <summary>
        /// Метод устанавливающий имена вкладок по типам их элементов
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            // The outer try covers the whole loop. An exception escaping the per-tab try, such as
            // one from enumerating the collection, ends all renaming silently, and a null
            // collection does nothing.
            try
            {
                if (treeTabs != null)
                {
                    foreach (NameIRuleParameterProviderExtended tab in treeTabs)
                    {
                        try
                        {
                            // Tabs without providers are skipped, and so are the five tabs listed
                            // here, whose provider names are never changed.
                            if (tab?.RuleParamProvider != null)
                                if (tab?.TAG != "DetailsOnHorElements" && tab?.TAG != "VerHoleElements" && tab?.TAG != "DetailsOnStud" && tab?.TAG != "AdditionalDetails" && tab?.TAG != "HorAdditionalElements")
                                    foreach (IRuleParameterExtendedProvider ruleP in tab.RuleParamProvider)
                                    {
                                        // Providers tagged "CustomDisplayName" are skipped
                                        // entirely, including any nested children.
                                        if (ruleP.TAG == "CustomDisplayName") continue;

                                        // These three TAGs keep their current DisplayName, but the
                                        // nested check below still runs for them.
                                        if (ruleP.TAG!= "CustomHeaderSill" && ruleP.TAG != "JoinedOpeningBottomTrimmer" && ruleP.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // The name comes from StudTypeUtilities when the
                                            // provider has a stud type. Otherwise the provider's
                                            // GroupName is used.
                                            string name = GetTabName(Ct, ruleP.TAG, ruleP.GroupName, ruleP.StudsType, mt);

                                            // Nogging providers get a suffix from
                                            // GetRomanNumberFromIndexSkipFirst using their Index.
                                            // Block providers use their own GetIndexString. The
                                            // NoggingInfoVM check comes first, so a provider that
                                            // matched both types would take the Roman suffix.
                                            if (ruleP is NoggingInfoVM noggingVm)
                                            {
                                                ruleP.DisplayName = name + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingVm.Index);
                                            }
                                            else if ((ruleP is NoggingBlockVm noggingVmb))
                                            {
                                                ruleP.DisplayName = name + noggingVmb.GetIndexString();
                                            }
                                            else
                                                ruleP.DisplayName = name;
                                        }

                                        // For double-tab providers, every RuleParameterExtended
                                        // whose value is a collection of providers has its
                                        // children renamed by the same rules.
                                        if (ruleP is DoubleTabOpeningRuleParameterProviderBase doubleTabBase)
                                        {
                                            // A failure inside the nested loops stops renaming the
                                            // rest of that provider's children but lets the outer
                                            // loop continue.
                                            try
                                            {
                                                // The foreach casts each element to
                                                // RuleParameterExtended. An element of another type
                                                // throws, and the nested try catches it.
                                                foreach (RuleParameterExtended rp in doubleTabBase.RuleParameters)
                                                {
                                                    if (rp.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> ee)
                                                    {
                                                        foreach (IRuleParameterExtendedProvider key in ee)
                                                        {
                                                            // The child filter excludes only "CustomHeaderSill"
                                                            // and "CustomDisplayName". Children tagged
                                                            // "JoinedOpeningBottomTrimmer" or
                                                            // "JoinedTrimmerCustomType" are renamed, unlike
                                                            // top-level providers with those tags.
                                                            if (key != null && key.TAG != "CustomHeaderSill" && key.TAG !="CustomDisplayName")
                                                            {
                                                                // Uses the model's Ct and the given material,
                                                                // exactly as for top-level providers.
                                                                string nam = GetTabName(Ct, key.TAG, key.GroupName, key.StudsType, mt);

                                                                if (key is NoggingInfoVM noggingVm)
                                                                {
                                                                    key.DisplayName = nam + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingVm.Index);
                                                                }
                                                                else if ((key is NoggingBlockVm noggingVmb))
                                                                {
                                                                    key.DisplayName = nam + noggingVmb.GetIndexString();
                                                                }
                                                                else
                                                                    key.DisplayName = nam;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Возвращает название вкладки по её типу и типу элемента
        /// </summary>
        /// <param name="ct"></param>
        /// <param name="tabTag"></param>
        /// <param name="defaultValue"></param>
        /// <param name="st"></param>
        /// <param name="mt"></param>
        /// <returns></returns>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            // Exceptions from StudTypeUtilities are swallowed, and the default value is returned
            // instead.
            try
            {
                // StudType.INVALID skips the lookup and goes straight to the default value.
                if (st != StudType.INVALID)
                {
                    // The configuration type, material and tab tag are passed along with the stud
                    // type, so the same stud type can get different names per configuration.
                    var res = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);

                    // A null, empty or whitespace-only result counts as no match.
                    if (!string.IsNullOrWhiteSpace(res)) return res;
                }
            }
            catch
            {
                // ignored
            }

            // The fallback is the provider's GroupName as passed by SetTabNames, which may itself
            // be null.
            return defaultValue;
        }
    }
}
