/*
 * Forwards the IView members to this control's own size, readiness, creation and disposal members,
 * and lets the user add a contact person from the contact-person editor's plus button. The handler
 * collects the person's details in a dialog and stores the person through the customer list. It
 * then links the person to the current subcontractor, saves the subcontractor while the progress
 * bar shows, and closes the grid editor. Two predicates test whether a customer or contact person
 * is the one the current subcontractor has selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Images;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Text;

// ReSharper disable ParameterHidesMember

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

public partial class SubcontractorView : UserControlWithProgressBar, ISubcontractorView
{
    Size IView.Size => Size;
    int IView.Width
    {
        get => Width;
        set => Width = value;
    }

    int IView.Height
    {
        get => Height;
        set => Height = value;
    }
    bool IView.IsViewReady => IsViewReady;

    void IView.CreateControl()
    {
        CreateControl();
    }

    void IView.DisposeWith(IDisposable[] disposables)
    {
        DisposeWith(disposables);
    }

    private async void cmbCustomerContactPerson_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // Only the plus button acts, and only when the current subcontractor has a customer,
        // because the new person needs that CustomerId.
        if (e.Button.Kind == ButtonPredefines.Plus && CurrentSubcontractor?.CustomerId != null)
        {
            using var formAddCustomerContactPerson = new CreateContactPerson();
            formAddCustomerContactPerson.Caption = Resources.AddCustomerPerson;

            if (formAddCustomerContactPerson.Show() == DialogResult.OK)
            {
                // The id is created here, so it is known before saving and can be assigned to the
                // subcontractor below.
                var contactPerson = new CustomerContactPerson
                {
                    Id = Guid.CreateVersion7(),
                    CustomerId = CurrentSubcontractor.CustomerId!.Value,
                    Firstname = formAddCustomerContactPerson.Firstname,
                    Lastname = formAddCustomerContactPerson.Lastname,
                    Email = formAddCustomerContactPerson.Email,
                    Phone = formAddCustomerContactPerson.Phone,
                    Notes = formAddCustomerContactPerson.Notes
                };
                await _command.GetCustomerList().AddPersonAsync(contactPerson);
                // The person is stored first, so the subcontractor saved next refers to a stored
                // person.
                CurrentSubcontractor.CustomerContactPersonId = contactPerson.Id;
                await this.WithProgressBarAsync(() =>  _command.SaveSubcontractorAsync(CurrentSubcontractor), false); 
                grdvSubcontractor.HideEditor();
            }
        }
    }

    /// <summary>
    /// Precondition: CurrentSubcontractor must be set, since it is read without a null check.
    /// </summary>
    private bool isSelected(Domain.Entities.Customer c)
    {
        return c.Id == CurrentSubcontractor.CustomerId;
    }

    private bool isContactPersonSelected(CustomerContactPerson c)
    {
        return c.Id == CurrentSubcontractor.CustomerContactPersonId;
    }
}
