namespace UserService {
    
    // Shop item kinds; SOUWebService compares their numbers with a shop row's ItemType.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dornelin.net/")]
    public enum ShopItemType {
        NewBooster,
        Skin,
    }
}
