/*
 * One database record pairing a backup file number with its description; Form1 builds these while
 * reading CrowSaves.txt and matches them to backup files by number.
 */
namespace Trials_of_Mana_Save_Manager
{
    class crowSaveDatabaseEntry
    {
        int fileNumber;
        string description;

        public int FileNumber
        {
            get { return fileNumber; }
            set { fileNumber = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public crowSaveDatabaseEntry()
        {
        }

        public crowSaveDatabaseEntry(int setFileNumber, string setDescription)
        {
            fileNumber = setFileNumber;
            description = setDescription;
        }
    }
}
