/*
 * A person record that can point to a user, customer, worker or customer contact through optional
 * ids. It carries contact details, salary, position and role. Its constants hold fixed Norwegian
 * placeholder names.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class Person
{
    public const string DeletedEmployee = "Slettet ansatt";
    public const string DeletedContact = "Slettet kontakt";
    public const string DeletedUser = "Slettet bruker";

    public Guid? UserId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? WorkerId { get; set; }
    public Guid? CustomerContactPersonId { get; set; }
    public string Name { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public string Username { get; set; }
    public decimal UnitSalary { get; set; }
    public string Position { get; set; }
    public string Role { get; set; }
}
