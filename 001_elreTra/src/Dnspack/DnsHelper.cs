/*
 * Gives the numeric DNS codes names, as record types, query classes and response codes. The values
 * match the codes carried in DNS messages, so a header field can be cast straight to these enums.
 */
namespace elreTra.Dnspack
{
    public enum QueryType
    {
        A = 1,
        NS=2,
        MD=3,
        MF=4,
        CNAME=5,
        SOA=6,
        MB=7,
        MG=8,
        MR=9,
        NULL=10,
        WKS=11,
        PTR=12,
        HINFO=13,
        MINFO=14,
        MX=15,
        TXT=16,
        UINFO=100,
        UID=101,
        GID=102,
        ANY=255
    }

    public enum QueryClass
    {
        IN = 1,
        CSNET=2,
        CHAOS=3,
        HESIOD=4,
        ANY=255
    }

    /// <summary>
    /// Zero means the query succeeded, and each other value names the error the server reported.
    /// </summary>
    public enum RCode
    {
        OK = 0,
        FormatErr = 1,
        DNSErr = 2,
        DomainNoExist = 3,
        DNSNoSuppot = 4,
        DNSRefuse = 5
    }
}
