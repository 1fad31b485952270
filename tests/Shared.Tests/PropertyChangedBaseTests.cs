/*
 * Checks that a property whose setter goes through SetPropertyValue raises PropertyChanged with
 * the property's name once for each actual change.
 */
using System.Collections.Generic;
using Shared.ComponentModel;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// PropertyChangedBase raises PropertyChanged only on a change.
    /// </summary>
    public class PropertyChangedBaseTests
    {
        private class Model : PropertyChangedBase
        {
            private string _name;

            public string Name
            {
                get { return _name; }
                set { SetPropertyValue(ref _name, value); }
            }
        }

        [Fact]
        public void RaisesWithThePropertyNameOnlyWhenTheValueChanges()
        {
            var model = new Model();
            var raised = new List<string>();
            model.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            // Assigning null to a field that starts null is no change, and the third assignment
            // repeats the second. So only "index" the first time raises, and Name arrives without
            // the setter passing it.
            model.Name = null;
            model.Name = "index";
            model.Name = "index";

            Assert.Equal(new[] { "Name" }, raised);
        }
    }
}
