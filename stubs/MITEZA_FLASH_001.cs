// Stand-in for the maker's splash library MITEZA_FLASH_001, which no registry serves: the type only.
namespace MITEZA_FLASH_001
{
    public class MITEZAFlash
    {
    }
}
