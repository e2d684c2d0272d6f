namespace ALVOFEN.Main.User.UserService
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public enum EnumUserTokenType : int
    {
        none = 0,
        main = 1,
        GPRSPrint = 2,
        Report = 3,
        JXCSoft = 4,
        VEM = 5,
        MemAdmin = 6,
    }
}
