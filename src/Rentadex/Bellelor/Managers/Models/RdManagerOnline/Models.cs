/*
 * Holds one online manager account as an immutable value that Newtonsoft.Json builds through its
 * annotated constructor and that UI data binding can show under the DisplayName captions. Equality
 * and hashing take in every property, including the password and the three flags, so two accounts
 * are equal only when all fifteen values match. AccessLevel gives the account's tier.
 */
namespace Rentadex.Bellelor.Managers.Models.RdManagerOnline;

/// <summary>
/// Being a readonly struct with get-only properties, a User cannot change after construction;
/// default(User) has null strings, zero credits, Standard access and all flags false.
/// </summary>
public readonly struct User : System.IEquatable<User>
{
    [System.ComponentModel.DisplayName("User Name")]
    public string UserName { get; }

    public string Password { get; }

    [System.ComponentModel.DisplayName("Access Level")]
    public AccessLevel AccessLevel { get; }

    public string Company { get; }

    [System.ComponentModel.DisplayName("Address Line 1")]
    public string AddressLine1 { get; }

    [System.ComponentModel.DisplayName("Address Line 2")]
    public string AddressLine2 { get; }

    public string County { get; }

    public string Country { get; }

    [System.ComponentModel.DisplayName("Post Code")]
    public string PostCode { get; }

    [System.ComponentModel.DisplayName("Telephone Number")]
    public string TelephoneNumber { get; }

    [System.ComponentModel.DisplayName("Mobile Number")]
    public string MobileNumber { get; }

    /// <summary>
    /// Declared unsigned, so the credit count is never negative and its lowest value is 0.
    /// </summary>
    [System.ComponentModel.DisplayName("Number of e-Cert Credits")]
    public uint NumberOfEcertCredits { get; }

    [System.ComponentModel.DisplayName("Has Privilege?")]
    public bool HasPrivilege { get; }

    [System.ComponentModel.DisplayName("Receives Notification?")]
    public bool ReceivesNotification { get; }

    [System.ComponentModel.DisplayName("Receives Marketing Notification?")]
    public bool ReceivesMarketingNotification { get; }

    /// <summary>
    /// Marked so Newtonsoft.Json calls this constructor, matching JSON keys to parameter names
    /// case-insensitively; every property is set here and nowhere else.
    /// </summary>
    [Newtonsoft.Json.JsonConstructor]
    public User(
        string userName,
        string password,
        AccessLevel accessLevel,
        string company,
        string addressLine1,
        string addressLine2,
        string county,
        string country,
        string postCode,
        string telephoneNumber,
        string mobileNumber,
        uint numberOfEcertCredits,
        bool hasPrivilege,
        bool receivesNotification,
        bool receivesMarketingNotification)
    {
        UserName = userName;
        Password = password;
        AccessLevel = accessLevel;
        Company = company;
        AddressLine1 = addressLine1;
        AddressLine2 = addressLine2;
        County = county;
        Country = country;
        PostCode = postCode;
        TelephoneNumber = telephoneNumber;
        MobileNumber = mobileNumber;
        NumberOfEcertCredits = numberOfEcertCredits;
        HasPrivilege = hasPrivilege;
        ReceivesNotification = receivesNotification;
        ReceivesMarketingNotification = receivesMarketingNotification;
    }

    /// <summary>
    /// Both operators delegate to Equals(User), so == and != follow the same field-by-field rule.
    /// </summary>
    public static bool operator ==(User left, User right) => left.Equals(right);

    public static bool operator !=(User left, User right) => !left.Equals(right);

    /// <summary>
    /// string.Equals here is ordinal and case-sensitive, and two null strings count as equal, so
    /// "Smith" and "smith" differ while two default Users are equal.
    /// </summary>
    public bool Equals(User other)
    {
        return string.Equals(UserName, other.UserName)
            && string.Equals(Password, other.Password)
            && AccessLevel.Equals(other.AccessLevel)
            && string.Equals(Company, other.Company)
            && string.Equals(AddressLine1, other.AddressLine1)
            && string.Equals(AddressLine2, other.AddressLine2)
            && string.Equals(County, other.County)
            && string.Equals(Country, other.Country)
            && string.Equals(PostCode, other.PostCode)
            && string.Equals(TelephoneNumber, other.TelephoneNumber)
            && string.Equals(MobileNumber, other.MobileNumber)
            && NumberOfEcertCredits.Equals(other.NumberOfEcertCredits)
            && HasPrivilege.Equals(other.HasPrivilege)
            && ReceivesNotification.Equals(other.ReceivesNotification)
            && ReceivesMarketingNotification.Equals(other.ReceivesMarketingNotification);
    }

    /// <summary>
    /// A non-User argument, including null, falls through to ValueType.Equals, which returns false
    /// for it.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is User other)
        {
            return Equals(other);
        }
        return base.Equals(obj);
    }

    /// <summary>
    /// Null strings add 0 to the XOR, and every field that Equals compares is hashed, so equal
    /// Users always get equal hash codes.
    /// </summary>
    public override int GetHashCode()
    {
        return (UserName?.GetHashCode() ?? 0)
            ^ (Password?.GetHashCode() ?? 0)
            ^ AccessLevel.GetHashCode()
            ^ (Company?.GetHashCode() ?? 0)
            ^ (AddressLine1?.GetHashCode() ?? 0)
            ^ (AddressLine2?.GetHashCode() ?? 0)
            ^ (County?.GetHashCode() ?? 0)
            ^ (Country?.GetHashCode() ?? 0)
            ^ (PostCode?.GetHashCode() ?? 0)
            ^ (TelephoneNumber?.GetHashCode() ?? 0)
            ^ (MobileNumber?.GetHashCode() ?? 0)
            ^ NumberOfEcertCredits.GetHashCode()
            ^ HasPrivilege.GetHashCode()
            ^ ReceivesNotification.GetHashCode()
            ^ ReceivesMarketingNotification.GetHashCode();
    }
}

/// <summary>
/// Values run Standard=0, Support=1, Super=2, so an unset AccessLevel is Standard.
/// </summary>
public enum AccessLevel { Standard, Support, Super }
