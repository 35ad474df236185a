// Stand-in for the licence check. The key algorithm is not in the project's files and no key may be
// made for it, so Regist always refuses: IsRegist stays non-zero (0 means registered). IsRegist is
// never read from the settings file, so no setting can pass the check.
namespace ProjectInfoManger
{
    public static class RegistInfo
    {
        public static void Regist(string licenseMail, string licenseCode)
        {
            SysSetInfo.SysUserSetInfo.IsRegist = 1;
        }
    }
}
