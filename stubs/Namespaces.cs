// Stand-in for the GeneXus runtime (GxClasses), which is the maker's and is not served here:
// the namespaces that the generated files only name in a using directive, and use nothing of.
namespace GeneXus.Cache { }
namespace GeneXus.Mail { }
namespace GeneXus.Storage { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Data.NTier.SQLServer { }
namespace GxClasses.Domain { }
namespace GxClasses.Util.Tasks { }
namespace GxClasses.Web { }
namespace GxEncryptionKey { }
