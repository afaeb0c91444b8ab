namespace PSJSONContract {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Оптимизированная версия для этого класса создается классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX и повторно запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        private static string _line_Label;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("alleBex.RenmetecShapeSolutionTool.JsonContract.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        public static string Beta_Caption {
            get {
                return ResourceManager.GetString("Beta_Caption", resourceCulture);
            }
        }
        
        public static string BetaWarning_Messsage {
            get {
                return ResourceManager.GetString("BetaWarning_Messsage", resourceCulture);
            }
        }
        
        public static string CouldNotSaveLastOpenLocation_Message {
            get {
                return ResourceManager.GetString("CouldNotSaveLastOpenLocation_Message", resourceCulture);
            }
        }
        
        public static string Cut_Cone_Text {
            get {
                return ResourceManager.GetString("Cut_Cone_Text", resourceCulture);
            }
        }
        
        public static string Cut_ElbowSupport_Text {
            get {
                return ResourceManager.GetString("Cut_ElbowSupport_Text", resourceCulture);
            }
        }
        
        public static string Cut_Ellipse_Text {
            get {
                return ResourceManager.GetString("Cut_Ellipse_Text", resourceCulture);
            }
        }
        
        public static string Cut_Etch_Text {
            get {
                return ResourceManager.GetString("Cut_Etch_Text", resourceCulture);
            }
        }
        
        public static string Cut_GCode_Text {
            get {
                return ResourceManager.GetString("Cut_GCode_Text", resourceCulture);
            }
        }
        
        public static string Cut_Hole_Text {
            get {
                return ResourceManager.GetString("Cut_Hole_Text", resourceCulture);
            }
        }
        
        public static string Cut_Miter_Text {
            get {
                return ResourceManager.GetString("Cut_Miter_Text", resourceCulture);
            }
        }
        
        public static string Cut_Rectangle_Text {
            get {
                return ResourceManager.GetString("Cut_Rectangle_Text", resourceCulture);
            }
        }
        
        public static string Cut_Saddle_Text {
            get {
                return ResourceManager.GetString("Cut_Saddle_Text", resourceCulture);
            }
        }
        
        public static string Cut_Slot_Text {
            get {
                return ResourceManager.GetString("Cut_Slot_Text", resourceCulture);
            }
        }
        
        public static string Cut_Straight_Text {
            get {
                return ResourceManager.GetString("Cut_Straight_Text", resourceCulture);
            }
        }
        
        public static string Cut_YBranch_Text {
            get {
                return ResourceManager.GetString("Cut_YBranch_Text", resourceCulture);
            }
        }
        
        public static string Cut_YTrunk_Text {
            get {
                return ResourceManager.GetString("Cut_YTrunk_Text", resourceCulture);
            }
        }
        
        public static string ErrorsIn_Label {
            get {
                return ResourceManager.GetString("ErrorsIn_Label", resourceCulture);
            }
        }
        
        public static string ErrorsInCut_Error {
            get {
                return ResourceManager.GetString("ErrorsInCut_Error", resourceCulture);
            }
        }
        
        public static string FailedToDeserializeToFile_Status {
            get {
                return ResourceManager.GetString("FailedToDeserializeToFile_Status", resourceCulture);
            }
        }
        
        public static string FailedToSerializeToFile_Status {
            get {
                return ResourceManager.GetString("FailedToSerializeToFile_Status", resourceCulture);
            }
        }
        
        public static string GCodeCutSchemaValidationFailure_Error {
            get {
                return ResourceManager.GetString("GCodeCutSchemaValidationFailure_Error", resourceCulture);
            }
        }
        
        public static string GCodeSchemaCutValidationFailure_Error {
            get {
                return ResourceManager.GetString("GCodeSchemaCutValidationFailure_Error", resourceCulture);
            }
        }
        
        public static string GCodeSchemaValidationFailure_Error {
            get {
                return ResourceManager.GetString("GCodeSchemaValidationFailure_Error", resourceCulture);
            }
        }
        
        public static string GCodeValidationFileNotFound_Error {
            get {
                return ResourceManager.GetString("GCodeValidationFileNotFound_Error", resourceCulture);
            }
        }
        
        public static string ImportManagerUnavailable_Error {
            get {
                return ResourceManager.GetString("ImportManagerUnavailable_Error", resourceCulture);
            }
        }
        
        public static string IsValid_Status {
            get {
                return ResourceManager.GetString("IsValid_Status", resourceCulture);
            }
        }
        
        public static string Line_Label {
            get {
                return ResourceManager.GetString("Line_Label", resourceCulture);
            }
        }
        
        public static string LoadxDocumentFailed_Status {
            get {
                return ResourceManager.GetString("LoadxDocumentFailed_Status", resourceCulture);
            }
        }
        
        public static string PartSchemaValidationFailure_Error {
            get {
                return ResourceManager.GetString("PartSchemaValidationFailure_Error", resourceCulture);
            }
        }
        
        public static string PartValidationFailure_Error {
            get {
                return ResourceManager.GetString("PartValidationFailure_Error", resourceCulture);
            }
        }
        
        public static string ProblemValidatingxDocumentSchema_Status {
            get {
                return ResourceManager.GetString("ProblemValidatingxDocumentSchema_Status", resourceCulture);
            }
        }
        
        public static string SchemaValidationFailure_Error {
            get {
                return ResourceManager.GetString("SchemaValidationFailure_Error", resourceCulture);
            }
        }
        
        public static string SchemaValidationFileNotFound_Status {
            get {
                return ResourceManager.GetString("SchemaValidationFileNotFound_Status", resourceCulture);
            }
        }
        
        public static string SourceIsValid_Message {
            get {
                return ResourceManager.GetString("SourceIsValid_Message", resourceCulture);
            }
        }
        
        public static string ValidatingSource_Status {
            get {
                return ResourceManager.GetString("ValidatingSource_Status", resourceCulture);
            }
        }
        
        public static string XMLDocumentNoLoaded_Status {
            get {
                return ResourceManager.GetString("XMLDocumentNoLoaded_Status", resourceCulture);
            }
        }

        public static string NameSuffix_Label { get => _line_Label; internal set => _line_Label = value; }
    }
}
