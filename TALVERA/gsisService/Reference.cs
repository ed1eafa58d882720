namespace TALVERA.gsisService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RgWsBasStoixEpitRtBase", Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl/types/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TALVERA.gsisService.RgWsBasStoixEpitRtUser))]
    public partial class RgWsBasStoixEpitRtBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RgWsBasStoixEpitRtUser", Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl/types/")]
    public partial class RgWsBasStoixEpitRtUser : TALVERA.gsisService.RgWsBasStoixEpitRtBase {
        
        private string residenceParDescriptionField;
        
        private string assTxpActualAfmField;
        
        private string actLongDescrField;
        
        private string postalZipCodeField;
        
        private string INiFlagDescrField;
        
        private System.Nullable<System.DateTime> registDateField;
        
        private System.Nullable<System.DateTime> stopDateField;
        
        private string parDescriptionField;
        
        private string doyDescrField;
        
        private string residenceZipCodeField;
        
        private string deactivationFlagDescrField;
        
        private string legalStatusDescrField;
        
        private string firmPhoneField;
        
        private string firmFaxField;
        
        private string afmField;
        
        private System.Nullable<decimal> facActivityField;
        
        private System.Nullable<decimal> countOfBranchesField;
        
        private string deactivationFlagField;
        
        private string postalAddressNoField;
        
        private string firmFlagDescrField;
        
        private string postalAddressField;
        
        private string doyField;
        
        private string onomasiaField;
        
        private string commerTitleField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string residenceParDescription {
            get {
                return this.residenceParDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.residenceParDescriptionField, value) != true)) {
                    this.residenceParDescriptionField = value;
                    this.RaisePropertyChanged("residenceParDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string assTxpActualAfm {
            get {
                return this.assTxpActualAfmField;
            }
            set {
                if ((object.ReferenceEquals(this.assTxpActualAfmField, value) != true)) {
                    this.assTxpActualAfmField = value;
                    this.RaisePropertyChanged("assTxpActualAfm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string actLongDescr {
            get {
                return this.actLongDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.actLongDescrField, value) != true)) {
                    this.actLongDescrField = value;
                    this.RaisePropertyChanged("actLongDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string postalZipCode {
            get {
                return this.postalZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.postalZipCodeField, value) != true)) {
                    this.postalZipCodeField = value;
                    this.RaisePropertyChanged("postalZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string INiFlagDescr {
            get {
                return this.INiFlagDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.INiFlagDescrField, value) != true)) {
                    this.INiFlagDescrField = value;
                    this.RaisePropertyChanged("INiFlagDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Nullable<System.DateTime> registDate {
            get {
                return this.registDateField;
            }
            set {
                if ((this.registDateField.Equals(value) != true)) {
                    this.registDateField = value;
                    this.RaisePropertyChanged("registDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.Nullable<System.DateTime> stopDate {
            get {
                return this.stopDateField;
            }
            set {
                if ((this.stopDateField.Equals(value) != true)) {
                    this.stopDateField = value;
                    this.RaisePropertyChanged("stopDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string parDescription {
            get {
                return this.parDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.parDescriptionField, value) != true)) {
                    this.parDescriptionField = value;
                    this.RaisePropertyChanged("parDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public string doyDescr {
            get {
                return this.doyDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.doyDescrField, value) != true)) {
                    this.doyDescrField = value;
                    this.RaisePropertyChanged("doyDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string residenceZipCode {
            get {
                return this.residenceZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.residenceZipCodeField, value) != true)) {
                    this.residenceZipCodeField = value;
                    this.RaisePropertyChanged("residenceZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string deactivationFlagDescr {
            get {
                return this.deactivationFlagDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.deactivationFlagDescrField, value) != true)) {
                    this.deactivationFlagDescrField = value;
                    this.RaisePropertyChanged("deactivationFlagDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string legalStatusDescr {
            get {
                return this.legalStatusDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.legalStatusDescrField, value) != true)) {
                    this.legalStatusDescrField = value;
                    this.RaisePropertyChanged("legalStatusDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public string firmPhone {
            get {
                return this.firmPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.firmPhoneField, value) != true)) {
                    this.firmPhoneField = value;
                    this.RaisePropertyChanged("firmPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public string firmFax {
            get {
                return this.firmFaxField;
            }
            set {
                if ((object.ReferenceEquals(this.firmFaxField, value) != true)) {
                    this.firmFaxField = value;
                    this.RaisePropertyChanged("firmFax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public string afm {
            get {
                return this.afmField;
            }
            set {
                if ((object.ReferenceEquals(this.afmField, value) != true)) {
                    this.afmField = value;
                    this.RaisePropertyChanged("afm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public System.Nullable<decimal> facActivity {
            get {
                return this.facActivityField;
            }
            set {
                if ((this.facActivityField.Equals(value) != true)) {
                    this.facActivityField = value;
                    this.RaisePropertyChanged("facActivity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public System.Nullable<decimal> countOfBranches {
            get {
                return this.countOfBranchesField;
            }
            set {
                if ((this.countOfBranchesField.Equals(value) != true)) {
                    this.countOfBranchesField = value;
                    this.RaisePropertyChanged("countOfBranches");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public string deactivationFlag {
            get {
                return this.deactivationFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.deactivationFlagField, value) != true)) {
                    this.deactivationFlagField = value;
                    this.RaisePropertyChanged("deactivationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public string postalAddressNo {
            get {
                return this.postalAddressNoField;
            }
            set {
                if ((object.ReferenceEquals(this.postalAddressNoField, value) != true)) {
                    this.postalAddressNoField = value;
                    this.RaisePropertyChanged("postalAddressNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public string firmFlagDescr {
            get {
                return this.firmFlagDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.firmFlagDescrField, value) != true)) {
                    this.firmFlagDescrField = value;
                    this.RaisePropertyChanged("firmFlagDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public string postalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.postalAddressField, value) != true)) {
                    this.postalAddressField = value;
                    this.RaisePropertyChanged("postalAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public string doy {
            get {
                return this.doyField;
            }
            set {
                if ((object.ReferenceEquals(this.doyField, value) != true)) {
                    this.doyField = value;
                    this.RaisePropertyChanged("doy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public string onomasia {
            get {
                return this.onomasiaField;
            }
            set {
                if ((object.ReferenceEquals(this.onomasiaField, value) != true)) {
                    this.onomasiaField = value;
                    this.RaisePropertyChanged("onomasia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public string commerTitle {
            get {
                return this.commerTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.commerTitleField, value) != true)) {
                    this.commerTitleField = value;
                    this.RaisePropertyChanged("commerTitle");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenWsErrorRtBase", Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl/types/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TALVERA.gsisService.GenWsErrorRtUser))]
    public partial class GenWsErrorRtBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenWsErrorRtUser", Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl/types/")]
    public partial class GenWsErrorRtUser : TALVERA.gsisService.GenWsErrorRtBase {
        
        private string errorDescrField;
        
        private string errorCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string errorDescr {
            get {
                return this.errorDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.errorDescrField, value) != true)) {
                    this.errorDescrField = value;
                    this.RaisePropertyChanged("errorDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.errorCodeField, value) != true)) {
                    this.errorCodeField = value;
                    this.RaisePropertyChanged("errorCode");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RgWsBasStoixNRtBase", Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl/types/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TALVERA.gsisService.RgWsBasStoixNRtUser))]
    public partial class RgWsBasStoixNRtBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RgWsBasStoixNRtUser", Namespace="http://gr/gsis/rgwsbasstoixn/RgWsBasStoixN.wsdl/types/")]
    public partial class RgWsBasStoixNRtUser : TALVERA.gsisService.RgWsBasStoixNRtBase {
        
        private string actLongDescrField;
        
        private string postalZipCodeField;
        
        private System.Nullable<decimal> facActivityField;
        
        private System.Nullable<System.DateTime> registDateField;
        
        private System.Nullable<System.DateTime> stopDateField;
        
        private string doyDescrField;
        
        private string parDescriptionField;
        
        private string deactivationFlagField;
        
        private string postalAddressNoField;
        
        private string postalAddressField;
        
        private string doyField;
        
        private string firmPhoneField;
        
        private string onomasiaField;
        
        private string firmFaxField;
        
        private string afmField;
        
        private string commerTitleField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string actLongDescr {
            get {
                return this.actLongDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.actLongDescrField, value) != true)) {
                    this.actLongDescrField = value;
                    this.RaisePropertyChanged("actLongDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string postalZipCode {
            get {
                return this.postalZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.postalZipCodeField, value) != true)) {
                    this.postalZipCodeField = value;
                    this.RaisePropertyChanged("postalZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<decimal> facActivity {
            get {
                return this.facActivityField;
            }
            set {
                if ((this.facActivityField.Equals(value) != true)) {
                    this.facActivityField = value;
                    this.RaisePropertyChanged("facActivity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<System.DateTime> registDate {
            get {
                return this.registDateField;
            }
            set {
                if ((this.registDateField.Equals(value) != true)) {
                    this.registDateField = value;
                    this.RaisePropertyChanged("registDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<System.DateTime> stopDate {
            get {
                return this.stopDateField;
            }
            set {
                if ((this.stopDateField.Equals(value) != true)) {
                    this.stopDateField = value;
                    this.RaisePropertyChanged("stopDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string doyDescr {
            get {
                return this.doyDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.doyDescrField, value) != true)) {
                    this.doyDescrField = value;
                    this.RaisePropertyChanged("doyDescr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string parDescription {
            get {
                return this.parDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.parDescriptionField, value) != true)) {
                    this.parDescriptionField = value;
                    this.RaisePropertyChanged("parDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string deactivationFlag {
            get {
                return this.deactivationFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.deactivationFlagField, value) != true)) {
                    this.deactivationFlagField = value;
                    this.RaisePropertyChanged("deactivationFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public string postalAddressNo {
            get {
                return this.postalAddressNoField;
            }
            set {
                if ((object.ReferenceEquals(this.postalAddressNoField, value) != true)) {
                    this.postalAddressNoField = value;
                    this.RaisePropertyChanged("postalAddressNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string postalAddress {
            get {
                return this.postalAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.postalAddressField, value) != true)) {
                    this.postalAddressField = value;
                    this.RaisePropertyChanged("postalAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string doy {
            get {
                return this.doyField;
            }
            set {
                if ((object.ReferenceEquals(this.doyField, value) != true)) {
                    this.doyField = value;
                    this.RaisePropertyChanged("doy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string firmPhone {
            get {
                return this.firmPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.firmPhoneField, value) != true)) {
                    this.firmPhoneField = value;
                    this.RaisePropertyChanged("firmPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public string onomasia {
            get {
                return this.onomasiaField;
            }
            set {
                if ((object.ReferenceEquals(this.onomasiaField, value) != true)) {
                    this.onomasiaField = value;
                    this.RaisePropertyChanged("onomasia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public string firmFax {
            get {
                return this.firmFaxField;
            }
            set {
                if ((object.ReferenceEquals(this.firmFaxField, value) != true)) {
                    this.firmFaxField = value;
                    this.RaisePropertyChanged("firmFax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public string afm {
            get {
                return this.afmField;
            }
            set {
                if ((object.ReferenceEquals(this.afmField, value) != true)) {
                    this.afmField = value;
                    this.RaisePropertyChanged("afm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public string commerTitle {
            get {
                return this.commerTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.commerTitleField, value) != true)) {
                    this.commerTitleField = value;
                    this.RaisePropertyChanged("commerTitle");
                }
            }
        }
    }
}
