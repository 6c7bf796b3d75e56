namespace LanneVio.Localization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class UIStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UIStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneVio.Localization.UIStrings", typeof(UIStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AppDescription {
            get {
                return ResourceManager.GetString("AppDescription", resourceCulture);
            }
        }
        
        public static string ButtonAdd {
            get {
                return ResourceManager.GetString("ButtonAdd", resourceCulture);
            }
        }
        
        public static string ButtonAddItem {
            get {
                return ResourceManager.GetString("ButtonAddItem", resourceCulture);
            }
        }
        
        public static string ButtonAddRange {
            get {
                return ResourceManager.GetString("ButtonAddRange", resourceCulture);
            }
        }
        
        public static string ButtonApplyToCrossings {
            get {
                return ResourceManager.GetString("ButtonApplyToCrossings", resourceCulture);
            }
        }
        
        public static string ButtonCollapseTv {
            get {
                return ResourceManager.GetString("ButtonCollapseTv", resourceCulture);
            }
        }
        
        public static string ButtonCreateNewCatalog {
            get {
                return ResourceManager.GetString("ButtonCreateNewCatalog", resourceCulture);
            }
        }
        
        public static string ButtonDeleteCatalog {
            get {
                return ResourceManager.GetString("ButtonDeleteCatalog", resourceCulture);
            }
        }
        
        public static string ButtonDepthRangeSettings {
            get {
                return ResourceManager.GetString("ButtonDepthRangeSettings", resourceCulture);
            }
        }
        
        public static string ButtonExpandTv {
            get {
                return ResourceManager.GetString("ButtonExpandTv", resourceCulture);
            }
        }
        
        public static string ButtonExport {
            get {
                return ResourceManager.GetString("ButtonExport", resourceCulture);
            }
        }
        
        public static string ButtonExportCSV {
            get {
                return ResourceManager.GetString("ButtonExportCSV", resourceCulture);
            }
        }
        
        public static string ButtonInsertAsObject {
            get {
                return ResourceManager.GetString("ButtonInsertAsObject", resourceCulture);
            }
        }
        
        public static string ButtonLabelInsert {
            get {
                return ResourceManager.GetString("ButtonLabelInsert", resourceCulture);
            }
        }
        
        public static string ButtonLoadSettings {
            get {
                return ResourceManager.GetString("ButtonLoadSettings", resourceCulture);
            }
        }
        
        public static string ButtonOpenExtendedSettingsManager {
            get {
                return ResourceManager.GetString("ButtonOpenExtendedSettingsManager", resourceCulture);
            }
        }
        
        public static string ButtonRefresh {
            get {
                return ResourceManager.GetString("ButtonRefresh", resourceCulture);
            }
        }
        
        public static string ButtonRemove {
            get {
                return ResourceManager.GetString("ButtonRemove", resourceCulture);
            }
        }
        
        public static string ButtonRemoveItems {
            get {
                return ResourceManager.GetString("ButtonRemoveItems", resourceCulture);
            }
        }
        
        public static string ButtonRemoveRange {
            get {
                return ResourceManager.GetString("ButtonRemoveRange", resourceCulture);
            }
        }
        
        public static string ButtonRemoveSettings {
            get {
                return ResourceManager.GetString("ButtonRemoveSettings", resourceCulture);
            }
        }
        
        public static string ButtonSaveSettings {
            get {
                return ResourceManager.GetString("ButtonSaveSettings", resourceCulture);
            }
        }
        
        public static string ButtonSelectColor {
            get {
                return ResourceManager.GetString("ButtonSelectColor", resourceCulture);
            }
        }
        
        public static string ButtonSettings {
            get {
                return ResourceManager.GetString("ButtonSettings", resourceCulture);
            }
        }
        
        public static string CheckboxAddCounterToUncountedCrossings {
            get {
                return ResourceManager.GetString("CheckboxAddCounterToUncountedCrossings", resourceCulture);
            }
        }
        
        public static string CheckBoxAlignmentShowLeftRight {
            get {
                return ResourceManager.GetString("CheckBoxAlignmentShowLeftRight", resourceCulture);
            }
        }
        
        public static string CheckBoxAlignmentStationAtCrossing {
            get {
                return ResourceManager.GetString("CheckBoxAlignmentStationAtCrossing", resourceCulture);
            }
        }
        
        public static string CheckBoxAlignmentStationOffset {
            get {
                return ResourceManager.GetString("CheckBoxAlignmentStationOffset", resourceCulture);
            }
        }
        
        public static string CheckBoxAllCaps {
            get {
                return ResourceManager.GetString("CheckBoxAllCaps", resourceCulture);
            }
        }
        
        public static string CheckBoxApplySlopesFromCatalog {
            get {
                return ResourceManager.GetString("CheckBoxApplySlopesFromCatalog", resourceCulture);
            }
        }
        
        public static string CheckBoxChangeCrossingLabelColor {
            get {
                return ResourceManager.GetString("CheckBoxChangeCrossingLabelColor", resourceCulture);
            }
        }
        
        public static string CheckBoxCreateAs3DPolyline {
            get {
                return ResourceManager.GetString("CheckBoxCreateAs3DPolyline", resourceCulture);
            }
        }
        
        public static string CheckBoxCrossingProximity {
            get {
                return ResourceManager.GetString("CheckBoxCrossingProximity", resourceCulture);
            }
        }
        
        public static string CheckBoxFeetInches {
            get {
                return ResourceManager.GetString("CheckBoxFeetInches", resourceCulture);
            }
        }
        
        public static string CheckboxItemizePipeLengthsByDepth {
            get {
                return ResourceManager.GetString("CheckboxItemizePipeLengthsByDepth", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelAlignmentStationAtLabelLocation {
            get {
                return ResourceManager.GetString("CheckBoxLabelAlignmentStationAtLabelLocation", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelCrossingsWithConflicts {
            get {
                return ResourceManager.GetString("CheckBoxLabelCrossingsWithConflicts", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelHigherPipeOuterWall {
            get {
                return ResourceManager.GetString("CheckBoxLabelHigherPipeOuterWall", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelLowerPipeOuterWall {
            get {
                return ResourceManager.GetString("CheckBoxLabelLowerPipeOuterWall", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelOuterWall {
            get {
                return ResourceManager.GetString("CheckBoxLabelOuterWall", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelPipeToOutsideWall {
            get {
                return ResourceManager.GetString("CheckBoxLabelPipeToOutsideWall", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelStationOffset {
            get {
                return ResourceManager.GetString("CheckBoxLabelStationOffset", resourceCulture);
            }
        }
        
        public static string CheckBoxLabelSurfaceElevationAtLabelLocation {
            get {
                return ResourceManager.GetString("CheckBoxLabelSurfaceElevationAtLabelLocation", resourceCulture);
            }
        }
        
        public static string CheckBoxLocatePipesBySECoords {
            get {
                return ResourceManager.GetString("CheckBoxLocatePipesBySECoords", resourceCulture);
            }
        }
        
        public static string CheckBoxLocatePipesCrossingAlignments {
            get {
                return ResourceManager.GetString("CheckBoxLocatePipesCrossingAlignments", resourceCulture);
            }
        }
        
        public static string CheckBoxLocateStructuresByInsertion {
            get {
                return ResourceManager.GetString("CheckBoxLocateStructuresByInsertion", resourceCulture);
            }
        }
        
        public static string CheckBoxMaintainDescriptions {
            get {
                return ResourceManager.GetString("CheckBoxMaintainDescriptions", resourceCulture);
            }
        }
        
        public static string CheckBoxPerformPipeDropNullStructures {
            get {
                return ResourceManager.GetString("CheckBoxPerformPipeDropNullStructures", resourceCulture);
            }
        }
        
        public static string CheckBoxPromptSelectionFiltering {
            get {
                return ResourceManager.GetString("CheckBoxPromptSelectionFiltering", resourceCulture);
            }
        }
        
        public static string CheckBoxPromptSelectionMode {
            get {
                return ResourceManager.GetString("CheckBoxPromptSelectionMode", resourceCulture);
            }
        }
        
        public static string CheckBoxRecallLastSelectedCommand {
            get {
                return ResourceManager.GetString("CheckBoxRecallLastSelectedCommand", resourceCulture);
            }
        }
        
        public static string CheckBoxReportAllCaps {
            get {
                return ResourceManager.GetString("CheckBoxReportAllCaps", resourceCulture);
            }
        }
        
        public static string CheckBoxRunRules {
            get {
                return ResourceManager.GetString("CheckBoxRunRules", resourceCulture);
            }
        }
        
        public static string CheckBoxSECoordsMustBeWithinOffset {
            get {
                return ResourceManager.GetString("CheckBoxSECoordsMustBeWithinOffset", resourceCulture);
            }
        }
        
        public static string CheckBoxShowPNTRibbon {
            get {
                return ResourceManager.GetString("CheckBoxShowPNTRibbon", resourceCulture);
            }
        }
        
        public static string CheckBoxStoreInDwg {
            get {
                return ResourceManager.GetString("CheckBoxStoreInDwg", resourceCulture);
            }
        }
        
        public static string CheckBoxSurfaceElevationAtCrossing {
            get {
                return ResourceManager.GetString("CheckBoxSurfaceElevationAtCrossing", resourceCulture);
            }
        }
        
        public static string CheckBoxUseCivilDrawingSettings {
            get {
                return ResourceManager.GetString("CheckBoxUseCivilDrawingSettings", resourceCulture);
            }
        }
        
        public static string ComboRenameDownStructName {
            get {
                return ResourceManager.GetString("ComboRenameDownStructName", resourceCulture);
            }
        }
        
        public static string ComboRenameNetworkName {
            get {
                return ResourceManager.GetString("ComboRenameNetworkName", resourceCulture);
            }
        }
        
        public static string ComboRenameNextCounter {
            get {
                return ResourceManager.GetString("ComboRenameNextCounter", resourceCulture);
            }
        }
        
        public static string ComboRenamePartSizeName {
            get {
                return ResourceManager.GetString("ComboRenamePartSizeName", resourceCulture);
            }
        }
        
        public static string ComboRenameRefAlignName {
            get {
                return ResourceManager.GetString("ComboRenameRefAlignName", resourceCulture);
            }
        }
        
        public static string ComboRenameRefSurfName {
            get {
                return ResourceManager.GetString("ComboRenameRefSurfName", resourceCulture);
            }
        }
        
        public static string ComboRenameUpStructName {
            get {
                return ResourceManager.GetString("ComboRenameUpStructName", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderAlignment {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderAlignment", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderAlignmentName {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderAlignmentName", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderAlignmentStation {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderAlignmentStation", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderCounter {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderCounter", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderHigherPipe {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderHigherPipe", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderHigherPipeElevation {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderHigherPipeElevation", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderHigherPipeElevationWithMode {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderHigherPipeElevationWithMode", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderHigherPipeName {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderHigherPipeName", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderLowerPipe {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderLowerPipe", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderLowerPipeElevation {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderLowerPipeElevation", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderLowerPipeElevationWithMode {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderLowerPipeElevationWithMode", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderLowerPipeName {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderLowerPipeName", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderOffset {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderOffset", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderSeparation {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderSeparation", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderSurface {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderSurface", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderSurfaceElevation {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderSurfaceElevation", resourceCulture);
            }
        }
        
        public static string DataGridColumnHeaderSurfaceName {
            get {
                return ResourceManager.GetString("DataGridColumnHeaderSurfaceName", resourceCulture);
            }
        }
        
        public static string DataGridHeaderDimensionAnchorOption {
            get {
                return ResourceManager.GetString("DataGridHeaderDimensionAnchorOption", resourceCulture);
            }
        }
        
        public static string DataGridHeaderDimensionAnchorValue {
            get {
                return ResourceManager.GetString("DataGridHeaderDimensionAnchorValue", resourceCulture);
            }
        }
        
        public static string DataGridHeaderLabelStyleName {
            get {
                return ResourceManager.GetString("DataGridHeaderLabelStyleName", resourceCulture);
            }
        }
        
        public static string DataGridHeaderRangeMax {
            get {
                return ResourceManager.GetString("DataGridHeaderRangeMax", resourceCulture);
            }
        }
        
        public static string DataGridHeaderRangeMin {
            get {
                return ResourceManager.GetString("DataGridHeaderRangeMin", resourceCulture);
            }
        }
        
        public static string DataGridHeaderStructureLabelPlacement {
            get {
                return ResourceManager.GetString("DataGridHeaderStructureLabelPlacement", resourceCulture);
            }
        }
        
        public static string DataGridRowHeaderContentShow {
            get {
                return ResourceManager.GetString("DataGridRowHeaderContentShow", resourceCulture);
            }
        }
        
        public static string FileDialogFilterDrawingFile {
            get {
                return ResourceManager.GetString("FileDialogFilterDrawingFile", resourceCulture);
            }
        }
        
        public static string FileDialogFilterSettingsFile {
            get {
                return ResourceManager.GetString("FileDialogFilterSettingsFile", resourceCulture);
            }
        }
        
        public static string FileDialogFilterTextFiles {
            get {
                return ResourceManager.GetString("FileDialogFilterTextFiles", resourceCulture);
            }
        }
        
        public static string FilterListItemConnectedPipeInnerSize {
            get {
                return ResourceManager.GetString("FilterListItemConnectedPipeInnerSize", resourceCulture);
            }
        }
        
        public static string FilterListItemConnectedPipeOuterSize {
            get {
                return ResourceManager.GetString("FilterListItemConnectedPipeOuterSize", resourceCulture);
            }
        }
        
        public static string FilterListItemEqualTo {
            get {
                return ResourceManager.GetString("FilterListItemEqualTo", resourceCulture);
            }
        }
        
        public static string FilterListItemGreaterThan {
            get {
                return ResourceManager.GetString("FilterListItemGreaterThan", resourceCulture);
            }
        }
        
        public static string FilterListItemGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("FilterListItemGreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        public static string FilterListItemHeight {
            get {
                return ResourceManager.GetString("FilterListItemHeight", resourceCulture);
            }
        }
        
        public static string FilterListItemLessThan {
            get {
                return ResourceManager.GetString("FilterListItemLessThan", resourceCulture);
            }
        }
        
        public static string FilterListItemLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("FilterListItemLessThanOrEqualTo", resourceCulture);
            }
        }
        
        public static string FilterListItemNone {
            get {
                return ResourceManager.GetString("FilterListItemNone", resourceCulture);
            }
        }
        
        public static string FilterListItemWidth {
            get {
                return ResourceManager.GetString("FilterListItemWidth", resourceCulture);
            }
        }
        
        public static string FilterPartSelection {
            get {
                return ResourceManager.GetString("FilterPartSelection", resourceCulture);
            }
        }
        
        public static string GeneralFeatureLine {
            get {
                return ResourceManager.GetString("GeneralFeatureLine", resourceCulture);
            }
        }
        
        public static string GeneralProfile {
            get {
                return ResourceManager.GetString("GeneralProfile", resourceCulture);
            }
        }
        
        public static string GlobalSettings {
            get {
                return ResourceManager.GetString("GlobalSettings", resourceCulture);
            }
        }
        
        public static string GlobalSettingsDesc {
            get {
                return ResourceManager.GetString("GlobalSettingsDesc", resourceCulture);
            }
        }
        
        public static string GlobalStartup {
            get {
                return ResourceManager.GetString("GlobalStartup", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderAbbreviations {
            get {
                return ResourceManager.GetString("GroupBoxHeaderAbbreviations", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderAdditionalSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderAdditionalSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderCivilObjectCreationSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderCivilObjectCreationSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderCommandDefaults {
            get {
                return ResourceManager.GetString("GroupBoxHeaderCommandDefaults", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderCreate3dPoly {
            get {
                return ResourceManager.GetString("GroupBoxHeaderCreate3dPoly", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderCrossingLabels {
            get {
                return ResourceManager.GetString("GroupBoxHeaderCrossingLabels", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderCrossingLabelTableReuseSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderCrossingLabelTableReuseSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderDepthMeasurementSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderDepthMeasurementSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderElevations {
            get {
                return ResourceManager.GetString("GroupBoxHeaderElevations", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderGatherPartsBy {
            get {
                return ResourceManager.GetString("GroupBoxHeaderGatherPartsBy", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderInsertObjectAs {
            get {
                return ResourceManager.GetString("GroupBoxHeaderInsertObjectAs", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderLabelCounter {
            get {
                return ResourceManager.GetString("GroupBoxHeaderLabelCounter", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderLabelReferences {
            get {
                return ResourceManager.GetString("GroupBoxHeaderLabelReferences", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderLabelSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderLabelSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderLabelType {
            get {
                return ResourceManager.GetString("GroupBoxHeaderLabelType", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderMode {
            get {
                return ResourceManager.GetString("GroupBoxHeaderMode", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderModifyPartsModifyParts {
            get {
                return ResourceManager.GetString("GroupBoxHeaderModifyPartsModifyParts", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderModifyPartsSwapMatchInsert {
            get {
                return ResourceManager.GetString("GroupBoxHeaderModifyPartsSwapMatchInsert", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPartDescriptions {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPartDescriptions", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeDepthRanges {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeDepthRanges", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeElevations {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeElevations", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeElevationsPipesAndSurfaces {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeElevationsPipesAndSurfaces", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeElevationsSlopeAcrossPipes {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeElevationsSlopeAcrossPipes", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeElevationsSlopesStructuresSumps {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeElevationsSlopesStructuresSumps", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeLabelSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeLabelSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeNetworkCreationSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeNetworkCreationSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderPipeNetworkQuantities {
            get {
                return ResourceManager.GetString("GroupBoxHeaderPipeNetworkQuantities", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderRenamePipes {
            get {
                return ResourceManager.GetString("GroupBoxHeaderRenamePipes", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderRenameStructures {
            get {
                return ResourceManager.GetString("GroupBoxHeaderRenameStructures", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSearchSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSearchSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSelectAlignmentSampling {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSelectAlignmentSampling", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSelectionFilter {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSelectionFilter", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSelectionMode {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSelectionMode", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSelectPipeLengthType {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSelectPipeLengthType", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSelectPipeNetworksToLocate {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSelectPipeNetworksToLocate", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSelectStructurePart {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSelectStructurePart", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSettingsLocation {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSettingsLocation", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderSlopes {
            get {
                return ResourceManager.GetString("GroupBoxHeaderSlopes", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderStartup {
            get {
                return ResourceManager.GetString("GroupBoxHeaderStartup", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderStructureDepthRanges {
            get {
                return ResourceManager.GetString("GroupBoxHeaderStructureDepthRanges", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderStructureQuantities {
            get {
                return ResourceManager.GetString("GroupBoxHeaderStructureQuantities", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderStructureSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderStructureSettings", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderTableContents {
            get {
                return ResourceManager.GetString("GroupBoxHeaderTableContents", resourceCulture);
            }
        }
        
        public static string GroupBoxHeaderTableCreationSettings {
            get {
                return ResourceManager.GetString("GroupBoxHeaderTableCreationSettings", resourceCulture);
            }
        }
        
        public static string GroupCheckBoxApplyMaterials {
            get {
                return ResourceManager.GetString("GroupCheckBoxApplyMaterials", resourceCulture);
            }
        }
        
        public static string GroupCheckBoxApplyRules {
            get {
                return ResourceManager.GetString("GroupCheckBoxApplyRules", resourceCulture);
            }
        }
        
        public static string GroupCheckBoxApplyStyles {
            get {
                return ResourceManager.GetString("GroupCheckBoxApplyStyles", resourceCulture);
            }
        }
        
        public static string GroupCheckBoxIncludePipes {
            get {
                return ResourceManager.GetString("GroupCheckBoxIncludePipes", resourceCulture);
            }
        }
        
        public static string GroupCheckBoxIncludeStructures {
            get {
                return ResourceManager.GetString("GroupCheckBoxIncludeStructures", resourceCulture);
            }
        }
        
        public static string GroupHeaderRenameIncrementing {
            get {
                return ResourceManager.GetString("GroupHeaderRenameIncrementing", resourceCulture);
            }
        }
        
        public static string HeaderPipes {
            get {
                return ResourceManager.GetString("HeaderPipes", resourceCulture);
            }
        }
        
        public static string HeaderStructures {
            get {
                return ResourceManager.GetString("HeaderStructures", resourceCulture);
            }
        }
        
        public static string Label_LicenseInstruction {
            get {
                return ResourceManager.GetString("Label_LicenseInstruction", resourceCulture);
            }
        }
        
        public static string LabelAbbrCenterlineElevation {
            get {
                return ResourceManager.GetString("LabelAbbrCenterlineElevation", resourceCulture);
            }
        }
        
        public static string LabelAbbrCrownElevation {
            get {
                return ResourceManager.GetString("LabelAbbrCrownElevation", resourceCulture);
            }
        }
        
        public static string LabelAbbrCrownWithWallElevation {
            get {
                return ResourceManager.GetString("LabelAbbrCrownWithWallElevation", resourceCulture);
            }
        }
        
        public static string LabelAbbrInsertWithWallElevation {
            get {
                return ResourceManager.GetString("LabelAbbrInsertWithWallElevation", resourceCulture);
            }
        }
        
        public static string LabelAbbrInvertElevation {
            get {
                return ResourceManager.GetString("LabelAbbrInvertElevation", resourceCulture);
            }
        }
        
        public static string LabelAvailablePartsList {
            get {
                return ResourceManager.GetString("LabelAvailablePartsList", resourceCulture);
            }
        }
        
        public static string LabelConflictText {
            get {
                return ResourceManager.GetString("LabelConflictText", resourceCulture);
            }
        }
        
        public static string LabelCounterFormat {
            get {
                return ResourceManager.GetString("LabelCounterFormat", resourceCulture);
            }
        }
        
        public static string LabelCrossingTitle {
            get {
                return ResourceManager.GetString("LabelCrossingTitle", resourceCulture);
            }
        }
        
        public static string LabelCurrentCatalog {
            get {
                return ResourceManager.GetString("LabelCurrentCatalog", resourceCulture);
            }
        }
        
        public static string LabelCurrentSelectionCount {
            get {
                return ResourceManager.GetString("LabelCurrentSelectionCount", resourceCulture);
            }
        }
        
        public static string LabelCurrentSetting {
            get {
                return ResourceManager.GetString("LabelCurrentSetting", resourceCulture);
            }
        }
        
        public static string LabelDefaultName {
            get {
                return ResourceManager.GetString("LabelDefaultName", resourceCulture);
            }
        }
        
        public static string LabelElevationInOuterWall {
            get {
                return ResourceManager.GetString("LabelElevationInOuterWall", resourceCulture);
            }
        }
        
        public static string LabelElevationMode {
            get {
                return ResourceManager.GetString("LabelElevationMode", resourceCulture);
            }
        }
        
        public static string LabelFilteredSelectionCount {
            get {
                return ResourceManager.GetString("LabelFilteredSelectionCount", resourceCulture);
            }
        }
        
        public static string LabelFilterIs {
            get {
                return ResourceManager.GetString("LabelFilterIs", resourceCulture);
            }
        }
        
        public static string LabelFilterLabelStyles {
            get {
                return ResourceManager.GetString("LabelFilterLabelStyles", resourceCulture);
            }
        }
        
        public static string LabelFilterLabelStylesByContains {
            get {
                return ResourceManager.GetString("LabelFilterLabelStylesByContains", resourceCulture);
            }
        }
        
        public static string LabelFilterLabelStylesByPrefix {
            get {
                return ResourceManager.GetString("LabelFilterLabelStylesByPrefix", resourceCulture);
            }
        }
        
        public static string LabelFilterLabelStylesBySuffix {
            get {
                return ResourceManager.GetString("LabelFilterLabelStylesBySuffix", resourceCulture);
            }
        }
        
        public static string LabelFilterOptions {
            get {
                return ResourceManager.GetString("LabelFilterOptions", resourceCulture);
            }
        }
        
        public static string LabelFilterStructsByConnectedPipeSize {
            get {
                return ResourceManager.GetString("LabelFilterStructsByConnectedPipeSize", resourceCulture);
            }
        }
        
        public static string LabelFilterUnits {
            get {
                return ResourceManager.GetString("LabelFilterUnits", resourceCulture);
            }
        }
        
        public static string LabelGatherPartsBy {
            get {
                return ResourceManager.GetString("LabelGatherPartsBy", resourceCulture);
            }
        }
        
        public static string LabelHigherPipe {
            get {
                return ResourceManager.GetString("LabelHigherPipe", resourceCulture);
            }
        }
        
        public static string LabelIncludeSeparation {
            get {
                return ResourceManager.GetString("LabelIncludeSeparation", resourceCulture);
            }
        }
        
        public static string LabelIncrementValue {
            get {
                return ResourceManager.GetString("LabelIncrementValue", resourceCulture);
            }
        }
        
        public static string LabelLeadingZeros {
            get {
                return ResourceManager.GetString("LabelLeadingZeros", resourceCulture);
            }
        }
        
        public static string LabelLicenseNetworkConnectionString {
            get {
                return ResourceManager.GetString("LabelLicenseNetworkConnectionString", resourceCulture);
            }
        }
        
        public static string LabelLicenseNetworkInstruction1 {
            get {
                return ResourceManager.GetString("LabelLicenseNetworkInstruction1", resourceCulture);
            }
        }
        
        public static string LabelLicensePath {
            get {
                return ResourceManager.GetString("LabelLicensePath", resourceCulture);
            }
        }
        
        public static string LabelLicensePort {
            get {
                return ResourceManager.GetString("LabelLicensePort", resourceCulture);
            }
        }
        
        public static string LabelLicenseServerName {
            get {
                return ResourceManager.GetString("LabelLicenseServerName", resourceCulture);
            }
        }
        
        public static string LabelLicenseStandaloneInstruction1 {
            get {
                return ResourceManager.GetString("LabelLicenseStandaloneInstruction1", resourceCulture);
            }
        }
        
        public static string LabelLicenseStandaloneInstruction2 {
            get {
                return ResourceManager.GetString("LabelLicenseStandaloneInstruction2", resourceCulture);
            }
        }
        
        public static string LabelLowerPipe {
            get {
                return ResourceManager.GetString("LabelLowerPipe", resourceCulture);
            }
        }
        
        public static string LabelMeasurePipeTo {
            get {
                return ResourceManager.GetString("LabelMeasurePipeTo", resourceCulture);
            }
        }
        
        public static string LabelMeasureStructureTo {
            get {
                return ResourceManager.GetString("LabelMeasureStructureTo", resourceCulture);
            }
        }
        
        public static string LabelName {
            get {
                return ResourceManager.GetString("LabelName", resourceCulture);
            }
        }
        
        public static string LabelNewCatalog {
            get {
                return ResourceManager.GetString("LabelNewCatalog", resourceCulture);
            }
        }
        
        public static string LabelNewLabelName {
            get {
                return ResourceManager.GetString("LabelNewLabelName", resourceCulture);
            }
        }
        
        public static string LabelNullStructureCount {
            get {
                return ResourceManager.GetString("LabelNullStructureCount", resourceCulture);
            }
        }
        
        public static string LabelNumberStyle {
            get {
                return ResourceManager.GetString("LabelNumberStyle", resourceCulture);
            }
        }
        
        public static string LabelPipeLabel {
            get {
                return ResourceManager.GetString("LabelPipeLabel", resourceCulture);
            }
        }
        
        public static string LabelPipeMaterial {
            get {
                return ResourceManager.GetString("LabelPipeMaterial", resourceCulture);
            }
        }
        
        public static string LabelPipeRule {
            get {
                return ResourceManager.GetString("LabelPipeRule", resourceCulture);
            }
        }
        
        public static string LabelPipes {
            get {
                return ResourceManager.GetString("LabelPipes", resourceCulture);
            }
        }
        
        public static string LabelPipeSampleFrequency {
            get {
                return ResourceManager.GetString("LabelPipeSampleFrequency", resourceCulture);
            }
        }
        
        public static string LabelPipeStyle {
            get {
                return ResourceManager.GetString("LabelPipeStyle", resourceCulture);
            }
        }
        
        public static string LabelPrecision {
            get {
                return ResourceManager.GetString("LabelPrecision", resourceCulture);
            }
        }
        
        public static string LabelPrefix {
            get {
                return ResourceManager.GetString("LabelPrefix", resourceCulture);
            }
        }
        
        public static string LabelProfileName {
            get {
                return ResourceManager.GetString("LabelProfileName", resourceCulture);
            }
        }
        
        public static string LabelPropertyFields {
            get {
                return ResourceManager.GetString("LabelPropertyFields", resourceCulture);
            }
        }
        
        public static string LabelProximityDistance {
            get {
                return ResourceManager.GetString("LabelProximityDistance", resourceCulture);
            }
        }
        
        public static string LabelReferenceAlignment {
            get {
                return ResourceManager.GetString("LabelReferenceAlignment", resourceCulture);
            }
        }
        
        public static string LabelReferenceSurface {
            get {
                return ResourceManager.GetString("LabelReferenceSurface", resourceCulture);
            }
        }
        
        public static string LabelRuleSet {
            get {
                return ResourceManager.GetString("LabelRuleSet", resourceCulture);
            }
        }
        
        public static string LabelSelectedPartsList {
            get {
                return ResourceManager.GetString("LabelSelectedPartsList", resourceCulture);
            }
        }
        
        public static string LabelSelectFeatureLineSite {
            get {
                return ResourceManager.GetString("LabelSelectFeatureLineSite", resourceCulture);
            }
        }
        
        public static string LabelSelectFile {
            get {
                return ResourceManager.GetString("LabelSelectFile", resourceCulture);
            }
        }
        
        public static string LabelSelectLabelLayer {
            get {
                return ResourceManager.GetString("LabelSelectLabelLayer", resourceCulture);
            }
        }
        
        public static string LabelSelectLabelStyle {
            get {
                return ResourceManager.GetString("LabelSelectLabelStyle", resourceCulture);
            }
        }
        
        public static string LabelSelectLayer {
            get {
                return ResourceManager.GetString("LabelSelectLayer", resourceCulture);
            }
        }
        
        public static string LabelSelectPolylineLayer {
            get {
                return ResourceManager.GetString("LabelSelectPolylineLayer", resourceCulture);
            }
        }
        
        public static string LabelSelectProfileLabelSet {
            get {
                return ResourceManager.GetString("LabelSelectProfileLabelSet", resourceCulture);
            }
        }
        
        public static string LabelSelectSpecial {
            get {
                return ResourceManager.GetString("LabelSelectSpecial", resourceCulture);
            }
        }
        
        public static string LabelSelectStyle {
            get {
                return ResourceManager.GetString("LabelSelectStyle", resourceCulture);
            }
        }
        
        public static string LabelSelectSurface {
            get {
                return ResourceManager.GetString("LabelSelectSurface", resourceCulture);
            }
        }
        
        public static string LabelSelectTableLayer {
            get {
                return ResourceManager.GetString("LabelSelectTableLayer", resourceCulture);
            }
        }
        
        public static string LabelSelectTableStyle {
            get {
                return ResourceManager.GetString("LabelSelectTableStyle", resourceCulture);
            }
        }
        
        public static string LabelSlopeForm {
            get {
                return ResourceManager.GetString("LabelSlopeForm", resourceCulture);
            }
        }
        
        public static string LabelStartingNumber {
            get {
                return ResourceManager.GetString("LabelStartingNumber", resourceCulture);
            }
        }
        
        public static string LabelStartNumber {
            get {
                return ResourceManager.GetString("LabelStartNumber", resourceCulture);
            }
        }
        
        public static string LabelStructureMaterial {
            get {
                return ResourceManager.GetString("LabelStructureMaterial", resourceCulture);
            }
        }
        
        public static string LabelStructureRule {
            get {
                return ResourceManager.GetString("LabelStructureRule", resourceCulture);
            }
        }
        
        public static string LabelStructures {
            get {
                return ResourceManager.GetString("LabelStructures", resourceCulture);
            }
        }
        
        public static string LabelStructureStyle {
            get {
                return ResourceManager.GetString("LabelStructureStyle", resourceCulture);
            }
        }
        
        public static string LabelSuffix {
            get {
                return ResourceManager.GetString("LabelSuffix", resourceCulture);
            }
        }
        
        public static string LabelTableHeading {
            get {
                return ResourceManager.GetString("LabelTableHeading", resourceCulture);
            }
        }
        
        public static string LabelTableLayer {
            get {
                return ResourceManager.GetString("LabelTableLayer", resourceCulture);
            }
        }
        
        public static string LabelTableStyle {
            get {
                return ResourceManager.GetString("LabelTableStyle", resourceCulture);
            }
        }
        
        public static string LabelTextHeight {
            get {
                return ResourceManager.GetString("LabelTextHeight", resourceCulture);
            }
        }
        
        public static string LabelTrailingZeros {
            get {
                return ResourceManager.GetString("LabelTrailingZeros", resourceCulture);
            }
        }
        
        public static string LabelUseDefaultOption {
            get {
                return ResourceManager.GetString("LabelUseDefaultOption", resourceCulture);
            }
        }
        
        public static string ListItemNone {
            get {
                return ResourceManager.GetString("ListItemNone", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderSelectCrossingLabel {
            get {
                return ResourceManager.GetString("MenuItemHeaderSelectCrossingLabel", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderSelectHigherPipe {
            get {
                return ResourceManager.GetString("MenuItemHeaderSelectHigherPipe", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderSelectLowerPipe {
            get {
                return ResourceManager.GetString("MenuItemHeaderSelectLowerPipe", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderSelectMain {
            get {
                return ResourceManager.GetString("MenuItemHeaderSelectMain", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderSelectService {
            get {
                return ResourceManager.GetString("MenuItemHeaderSelectService", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderZoomToCrossingLabel {
            get {
                return ResourceManager.GetString("MenuItemHeaderZoomToCrossingLabel", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderZoomToHigherPipe {
            get {
                return ResourceManager.GetString("MenuItemHeaderZoomToHigherPipe", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderZoomToLowerPipe {
            get {
                return ResourceManager.GetString("MenuItemHeaderZoomToLowerPipe", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderZoomToMain {
            get {
                return ResourceManager.GetString("MenuItemHeaderZoomToMain", resourceCulture);
            }
        }
        
        public static string MenuItemHeaderZoomToService {
            get {
                return ResourceManager.GetString("MenuItemHeaderZoomToService", resourceCulture);
            }
        }
        
        public static string MessageUpdatesNewVersion {
            get {
                return ResourceManager.GetString("MessageUpdatesNewVersion", resourceCulture);
            }
        }
        
        public static string NetworkQuantitiesTabQuantities {
            get {
                return ResourceManager.GetString("NetworkQuantitiesTabQuantities", resourceCulture);
            }
        }
        
        public static string NetworkQuantitiesTabReport {
            get {
                return ResourceManager.GetString("NetworkQuantitiesTabReport", resourceCulture);
            }
        }
        
        public static string NetworkQuantityLabelDepthRangeSettings {
            get {
                return ResourceManager.GetString("NetworkQuantityLabelDepthRangeSettings", resourceCulture);
            }
        }
        
        public static string PaletteCatalogDataGridHeaderPipeHeight {
            get {
                return ResourceManager.GetString("PaletteCatalogDataGridHeaderPipeHeight", resourceCulture);
            }
        }
        
        public static string PaletteCatalogDataGridHeaderPipeSlope {
            get {
                return ResourceManager.GetString("PaletteCatalogDataGridHeaderPipeSlope", resourceCulture);
            }
        }
        
        public static string PaletteCatalogDataGridHeaderPipeWidth {
            get {
                return ResourceManager.GetString("PaletteCatalogDataGridHeaderPipeWidth", resourceCulture);
            }
        }
        
        public static string PaletteCatalogDataGridHeaderShape {
            get {
                return ResourceManager.GetString("PaletteCatalogDataGridHeaderShape", resourceCulture);
            }
        }
        
        public static string PaletteCatalogDataGridHeaderUnits {
            get {
                return ResourceManager.GetString("PaletteCatalogDataGridHeaderUnits", resourceCulture);
            }
        }
        
        public static string PaletteNameAssignedStructureDepths {
            get {
                return ResourceManager.GetString("PaletteNameAssignedStructureDepths", resourceCulture);
            }
        }
        
        public static string PaletteNameAssignePipeSlopes {
            get {
                return ResourceManager.GetString("PaletteNameAssignePipeSlopes", resourceCulture);
            }
        }
        
        public static string PaletteNameCrossingLabels {
            get {
                return ResourceManager.GetString("PaletteNameCrossingLabels", resourceCulture);
            }
        }
        
        public static string PaletteNameServiceConnectionManager {
            get {
                return ResourceManager.GetString("PaletteNameServiceConnectionManager", resourceCulture);
            }
        }
        
        public static string PaletteNameStandardMinPipeSlopes {
            get {
                return ResourceManager.GetString("PaletteNameStandardMinPipeSlopes", resourceCulture);
            }
        }
        
        public static string PaletteNameSupport {
            get {
                return ResourceManager.GetString("PaletteNameSupport", resourceCulture);
            }
        }
        
        public static string PaletteNameTrainingVideos {
            get {
                return ResourceManager.GetString("PaletteNameTrainingVideos", resourceCulture);
            }
        }
        
        public static string PaletteNameWebsite {
            get {
                return ResourceManager.GetString("PaletteNameWebsite", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesButtonApplySlopes {
            get {
                return ResourceManager.GetString("PalettePipeSlopesButtonApplySlopes", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesButtonAssignDrops {
            get {
                return ResourceManager.GetString("PalettePipeSlopesButtonAssignDrops", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesButtonAssignSkips {
            get {
                return ResourceManager.GetString("PalettePipeSlopesButtonAssignSkips", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesButtonRemoveSlopes {
            get {
                return ResourceManager.GetString("PalettePipeSlopesButtonRemoveSlopes", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridContextSelectPipe {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridContextSelectPipe", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridContextSelectStructure {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridContextSelectStructure", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridContextZoomToPipe {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridContextZoomToPipe", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridContextZoomToStructure {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridContextZoomToStructure", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderActualSlope {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderActualSlope", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderAssignedSlope {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderAssignedSlope", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderDropValue {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderDropValue", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderPipeName {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderPipeName", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderPipeSize {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderPipeSize", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderSkipValue {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderSkipValue", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesDataGridHeaderStructureName {
            get {
                return ResourceManager.GetString("PalettePipeSlopesDataGridHeaderStructureName", resourceCulture);
            }
        }
        
        public static string PalettePipeSlopesLabelInformation {
            get {
                return ResourceManager.GetString("PalettePipeSlopesLabelInformation", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsButtonApply {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsButtonApply", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsButtonApplySlope {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsButtonApplySlope", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsButtonIgnoreServiceSlope {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsButtonIgnoreServiceSlope", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsButtonRemove {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsButtonRemove", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsButtonSetServiceSlope {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsButtonSetServiceSlope", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsButtonUpdateServices {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsButtonUpdateServices", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderActualServiceSlope {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderActualServiceSlope", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderConnectionPipeAdjustment {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderConnectionPipeAdjustment", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderMainPipeElevation {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderMainPipeElevation", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderMainPipeName {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderMainPipeName", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderServicePipeElevation {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderServicePipeElevation", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderServicePipeName {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderServicePipeName", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsDataGridHeaderSetServiceSlope {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsDataGridHeaderSetServiceSlope", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsGroupBoxApplySelectedRows {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsGroupBoxApplySelectedRows", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsLabelConnectionPipeAdjustment {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsLabelConnectionPipeAdjustment", resourceCulture);
            }
        }
        
        public static string PaletteServiceConnectionsLabelSetServiceSlope {
            get {
                return ResourceManager.GetString("PaletteServiceConnectionsLabelSetServiceSlope", resourceCulture);
            }
        }
        
        public static string PaletteSetNameManage {
            get {
                return ResourceManager.GetString("PaletteSetNameManage", resourceCulture);
            }
        }
        
        public static string PaletteSetNameSupport {
            get {
                return ResourceManager.GetString("PaletteSetNameSupport", resourceCulture);
            }
        }
        
        public static string PipeLabelConflictText {
            get {
                return ResourceManager.GetString("PipeLabelConflictText", resourceCulture);
            }
        }
        
        public static string RadioButton2DCenters {
            get {
                return ResourceManager.GetString("RadioButton2DCenters", resourceCulture);
            }
        }
        
        public static string RadioButton2DInsides {
            get {
                return ResourceManager.GetString("RadioButton2DInsides", resourceCulture);
            }
        }
        
        public static string RadioButton3DCenters {
            get {
                return ResourceManager.GetString("RadioButton3DCenters", resourceCulture);
            }
        }
        
        public static string RadioButton3DInsides {
            get {
                return ResourceManager.GetString("RadioButton3DInsides", resourceCulture);
            }
        }
        
        public static string RadioButtonApplyFromManualSelection {
            get {
                return ResourceManager.GetString("RadioButtonApplyFromManualSelection", resourceCulture);
            }
        }
        
        public static string RadioButtonApplyFromPartsList {
            get {
                return ResourceManager.GetString("RadioButtonApplyFromPartsList", resourceCulture);
            }
        }
        
        public static string RadioButtonCountStructures {
            get {
                return ResourceManager.GetString("RadioButtonCountStructures", resourceCulture);
            }
        }
        
        public static string RadioButtonCountStructuresByDepth {
            get {
                return ResourceManager.GetString("RadioButtonCountStructuresByDepth", resourceCulture);
            }
        }
        
        public static string RadioButtonDescription {
            get {
                return ResourceManager.GetString("RadioButtonDescription", resourceCulture);
            }
        }
        
        public static string RadioButtonInsertAsMText {
            get {
                return ResourceManager.GetString("RadioButtonInsertAsMText", resourceCulture);
            }
        }
        
        public static string RadioButtonInsertAsTable {
            get {
                return ResourceManager.GetString("RadioButtonInsertAsTable", resourceCulture);
            }
        }
        
        public static string RadioButtonMLeader {
            get {
                return ResourceManager.GetString("RadioButtonMLeader", resourceCulture);
            }
        }
        
        public static string RadioButtonMText {
            get {
                return ResourceManager.GetString("RadioButtonMText", resourceCulture);
            }
        }
        
        public static string RadioButtonPartSizeName {
            get {
                return ResourceManager.GetString("RadioButtonPartSizeName", resourceCulture);
            }
        }
        
        public static string RadioButtonUseGlobals {
            get {
                return ResourceManager.GetString("RadioButtonUseGlobals", resourceCulture);
            }
        }
        
        public static string RadioButtonUseLocals {
            get {
                return ResourceManager.GetString("RadioButtonUseLocals", resourceCulture);
            }
        }
        
        public static string SelectPartsAlongAlignment {
            get {
                return ResourceManager.GetString("SelectPartsAlongAlignment", resourceCulture);
            }
        }
        
        public static string SettingsDialogTitle {
            get {
                return ResourceManager.GetString("SettingsDialogTitle", resourceCulture);
            }
        }
        
        public static string SlopeAcrossPipesDescription {
            get {
                return ResourceManager.GetString("SlopeAcrossPipesDescription", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string TextBlockGlobalSettingsCommandDefaultDescription {
            get {
                return ResourceManager.GetString("TextBlockGlobalSettingsCommandDefaultDescription", resourceCulture);
            }
        }
        
        public static string TextBlockGlobalSettingsSelectionPromptDescription {
            get {
                return ResourceManager.GetString("TextBlockGlobalSettingsSelectionPromptDescription", resourceCulture);
            }
        }
        
        public static string TextBoxEndOffset {
            get {
                return ResourceManager.GetString("TextBoxEndOffset", resourceCulture);
            }
        }
        
        public static string TextBoxLeftOffset {
            get {
                return ResourceManager.GetString("TextBoxLeftOffset", resourceCulture);
            }
        }
        
        public static string TextBoxRightOffset {
            get {
                return ResourceManager.GetString("TextBoxRightOffset", resourceCulture);
            }
        }
        
        public static string TextBoxStartOffset {
            get {
                return ResourceManager.GetString("TextBoxStartOffset", resourceCulture);
            }
        }
        
        public static string TitleErrorReporting {
            get {
                return ResourceManager.GetString("TitleErrorReporting", resourceCulture);
            }
        }
        
        public static string TooltipDisabledNoSurfaces {
            get {
                return ResourceManager.GetString("TooltipDisabledNoSurfaces", resourceCulture);
            }
        }
        
        public static string TooltipElevationMode {
            get {
                return ResourceManager.GetString("TooltipElevationMode", resourceCulture);
            }
        }
        
        public static string TooltipMaintainDescriptions {
            get {
                return ResourceManager.GetString("TooltipMaintainDescriptions", resourceCulture);
            }
        }
        
        public static string TooltipPipeDepthCalc {
            get {
                return ResourceManager.GetString("TooltipPipeDepthCalc", resourceCulture);
            }
        }
        
        public static string ToolTipRightClickToZoomOrSelect {
            get {
                return ResourceManager.GetString("ToolTipRightClickToZoomOrSelect", resourceCulture);
            }
        }
        
        public static string TooltipStructureDepthCalc {
            get {
                return ResourceManager.GetString("TooltipStructureDepthCalc", resourceCulture);
            }
        }
        
        public static string WindowModifyPartStyleRuleMaterials {
            get {
                return ResourceManager.GetString("WindowModifyPartStyleRuleMaterials", resourceCulture);
            }
        }
        
        public static string WindowNameModifyPartDescription {
            get {
                return ResourceManager.GetString("WindowNameModifyPartDescription", resourceCulture);
            }
        }
        
        public static string WindowTitleImportSettingsFromFile {
            get {
                return ResourceManager.GetString("WindowTitleImportSettingsFromFile", resourceCulture);
            }
        }
        
        public static string WindowTitleSaveFileAs {
            get {
                return ResourceManager.GetString("WindowTitleSaveFileAs", resourceCulture);
            }
        }
        
        public static string WindowTitleSelectLicenseFile {
            get {
                return ResourceManager.GetString("WindowTitleSelectLicenseFile", resourceCulture);
            }
        }
    }
}
