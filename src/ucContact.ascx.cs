/*
 * Write-only properties let a page fill the control's thirteen address, phone, fax and email
 * labels. Each setter copies its string straight into one label's Text, with no formatting, and
 * nothing here can read a value back.
 */
namespace FTWebControl
{
    /// <summary>
    /// The signed-in user's address and contact numbers. Each property sets its label, whose text
    /// view state keeps across postbacks.
    /// </summary>
    public partial class ucContact : System.Web.UI.UserControl
    {
        #region Properties
        /// <summary>
        /// The address is split over three labels, one line each; a null or empty value leaves that
        /// line blank.
        /// </summary>
        public string lblAdd1Text
        {
            set
            {
                lblAdd1.Text = value;
            }
        }

        public string lblAdd2Text
        {
            set
            {
                lblAdd2.Text = value;
            }
        }

        public string lblAdd3Text
        {
            set
            {
                lblAdd3.Text = value;
            }
        }

        public string lblCountryText
        {
            set
            {
                lblCountry.Text = value;
            }
        }

        public string lblStateText
        {
            set
            {
                lblState.Text = value;
            }
        }

        public string lblCityText
        {
            set
            {
                lblCity.Text = value;
            }
        }

        /// <summary>
        /// The value is shown exactly as given, so any check on its length or digits must happen
        /// before it is set.
        /// </summary>
        public string lblPinText
        {
            set
            {
                lblPin.Text = value;
            }
        }

        public string lblPhoneText
        {
            set
            {
                lblPhone.Text = value;
            }
        }

        /// <summary>
        /// This has its own label, apart from lblPhoneText; nothing here combines the numbers or
        /// picks one of them.
        /// </summary>
        public string lblPhoneOffText
        {
            set
            {
                lblPhoneOff.Text = value;
            }
        }

        public string lblMobileText
        {
            set
            {
                lblMobile.Text = value;
            }
        }

        public string lblFaxText
        {
            set
            {
                lblFax.Text = value;
            }
        }

        public string lblFaxOffText
        {
            set
            {
                lblFaxOff.Text = value;
            }
        }

        /// <summary>
        /// To add a field, declare a label in the markup and the designer file, then add a matching
        /// setter here.
        /// </summary>
        public string lblEmailText
        {
            set
            {
                lblEmail.Text = value;
            }
        }
        #endregion
    }
}
