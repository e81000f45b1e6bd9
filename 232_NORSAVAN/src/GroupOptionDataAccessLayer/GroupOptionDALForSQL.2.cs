using NORSAVAN.GroupOptionDataMaps;
using OBMERA.Core.NORSAVAN.Base;




using System.ServiceModel.Activation;
using NORSAVAN.PasswordSecurity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;


namespace NORSAVAN.GroupOptionDataAccessLayer
    {
    }
