namespace Brivevan.Cs.App.Zydesk {
    
    /// <summary>Indentifiers for query parameters used with the User Directory.</summary>
    public enum UserDirectory {
        /// <summary>string array. The keyword list in the ActiveDirectory will be splitted on</summary>
        adKeywordLineSeperator,
        /// <summary>KeyValue[]. Specifies which keys in the ActiveDirectory description that should be added to the user details. Seperate multiple values with a comma</summary>
        adKeywordFromDescription,
        /// <summary>KeyValuet[]. Specifies which keys in the ActiveDirectory info that should be added to the user details. Seperate multiple values with a comma</summary>
        adKeywordFromInfo,
        /// <summary>Specifies the phone numer priority in the user directory, Default: 0. 0=MObile 1=OfficePhonenumber</summary>
        firstPriorityPhoneType
    }
}
