/*
 * Holds one grid row. CreateNewTest fills a row with a fresh Guid, a name built from the number,
 * and the current local time.
 */
using System;

namespace BrokenGridExample.Models {
    public class TestModel {
        private Guid _id;
        public Guid Id {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        private DateTime _dateCreated;
        public DateTime DateCreated {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }

        public static TestModel CreateNewTest(int number) {
            var test = new TestModel();
            // A new Guid is made per call, so rows rebuilt for a later request carry different ids
            // than before.
            test.Id = Guid.NewGuid();
            test.Name = "test " + number;
            test.DateCreated = DateTime.Now;

            return test;
        }

    }
}
