/*
 * A small prompt dialog: setting Description stores the text and shows "Enter the " plus it in the
 * label, and Result reads or fills the text box.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DigitalLightSensor
{
    public partial class cLuxFactor_FORM : Form
    {
        private string mDescription;

        public cLuxFactor_FORM()
        {
            InitializeComponent();
        }

        public string Description 
        { get { return this.mDescription;  }
            set { this.mDescription = value;
            labDescription.Text = "Enter the " + value;
            } 
        }

        public string Result
        { get { return this.tbData.Text; }
            set { this.tbData.Text = value;  }
        }
    }
}
