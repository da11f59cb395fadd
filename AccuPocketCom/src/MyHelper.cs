/*
 * Reports whether an int array contains a value by a linear scan; a null array throws.
 */
namespace AccuPocketCom
{
    public static class myhelper
    {
        public static bool isInArray(int[] arr,int nb)
        {
            for (int i = 0; i < arr.Length; i++ )
            {
                if(arr[i]==nb)return true;
            }
            return false;
        }
    }
}
