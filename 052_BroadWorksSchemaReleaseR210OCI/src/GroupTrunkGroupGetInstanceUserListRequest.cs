using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GroupTrunkGroupGetInstanceUserListRequest : OCIRequest {
    
    private string serviceUserIdField;
    
    private int responseSizeLimitField;
    
    private bool responseSizeLimitFieldSpecified;
    
    private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
    
    private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
    
    private SearchCriteriaDn[] searchCriteriaDnField;
    
    private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
    public string serviceUserId {
        get {
            return this.serviceUserIdField;
        }
        set {
            this.serviceUserIdField = value;
        }
    }
    
    /// <remarks/>
    public int responseSizeLimit {
        get {
            return this.responseSizeLimitField;
        }
        set {
            this.responseSizeLimitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool responseSizeLimitSpecified {
        get {
            return this.responseSizeLimitFieldSpecified;
        }
        set {
            this.responseSizeLimitFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
    public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
        get {
            return this.searchCriteriaUserLastNameField;
        }
        set {
            this.searchCriteriaUserLastNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
    public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
        get {
            return this.searchCriteriaUserFirstNameField;
        }
        set {
            this.searchCriteriaUserFirstNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
    public SearchCriteriaDn[] searchCriteriaDn {
        get {
            return this.searchCriteriaDnField;
        }
        set {
            this.searchCriteriaDnField = value;
        }
    }
    
    /// <remarks/>
    public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
        get {
            return this.searchCriteriaExactUserDepartmentField;
        }
        set {
            this.searchCriteriaExactUserDepartmentField = value;
        }
    }
}
}
