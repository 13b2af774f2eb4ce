// Stand-in for the code protector's start-up call that Module1 makes. It does nothing; the
// protector's runtime is not part of this project and nothing of it is decoded.
namespace j8RuTkgF9ocwAN0hwu
{
    public class w3DbU5ri9pTcJI19fD
    {
        public static void lLHifFIsCLsZtjvFfN0i()
        {
        }
    }
}
