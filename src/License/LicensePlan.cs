/*
 * Four licence plans built on FullLicense, each passing its expiry date to the base constructor.
 * LicensePlan1 overrides both alert page type methods to return AlertCourseWindow2, and
 * LicensePlan3 inherits those overrides by deriving from it. LicensePlan2 and LicensePlan4 add
 * nothing, so they behave exactly like FullLicense.
 */
using System;
using Com.Solvaza.Common;

namespace License
{
    /// <summary>
    /// ライセンス種別"1"（スタンダードコース）
    /// OpenSessionでMoreCourseUser=falseとなるため、コース案内は500,1000円コースのもの（AlertCourseWindow2）
    /// </summary>
    public class LicensePlan1 : FullLicense
    {
        public LicensePlan1(DateTime aExpiretionDate)
            : base(aExpiretionDate)
        {
        }

        public override Type RaceMoveAlertPageType()
        {
            return typeof(AlertCourseWindow2);
        }

        public override Type HorsePillarKisyaAlertPageType()
        {
            return typeof(AlertCourseWindow2);
        }
    }

    /// <summary>
    /// ライセンス種別"2"（2,600円コース、MoreCourseUser=true）：ノーマルモードの規則
    /// </summary>
    public class LicensePlan2 : FullLicense
    {
        public LicensePlan2(DateTime aExpiretionDate)
            : base(aExpiretionDate)
        {
        }
    }

    /// <summary>
    /// ライセンス種別"3"（ライトコース、LightUser=true）：スタンダードコースと同じ案内
    /// </summary>
    public class LicensePlan3 : LicensePlan1
    {
        /// <summary>
        /// Adds no members, so it differs from LicensePlan1 only in type.
        /// </summary>
        public LicensePlan3(DateTime aExpiretionDate)
            : base(aExpiretionDate)
        {
        }
    }

    /// <summary>
    /// ライセンス種別"4"（OpenSessionでフラグを変えない種別）：ノーマルモードの規則
    /// </summary>
    public class LicensePlan4 : FullLicense
    {
        public LicensePlan4(DateTime aExpiretionDate)
            : base(aExpiretionDate)
        {
        }
    }
}
