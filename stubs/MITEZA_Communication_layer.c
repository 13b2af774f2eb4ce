/* Stand-in for the maker's native MITEZA_Communication_layer behind Wrapper's DllImports: it plays a
   logger on the cable. SendDirectCommand answers [ack, echo of the data bytes], where ack is the command
   length (main + sub code + data) + 2, except for the sub codes g, C, V (0x06) and S (0x08). Every
   command it gets is kept for TakeCommands. After Disconnect it answers nothing until Connect. A test
   may have it cut its replies short with CutReplies. */
#include <string.h>

static unsigned char commands[4096];
static unsigned int commands_length;
static int connected = 1;
static unsigned int reply_limit;

int Connect(void *session, int interface_type, const unsigned char *name, int type, int baudrate)
{
    connected = 1;
    return 0;
}

int Disconnect(void *session)
{
    connected = 0;
    return 0;
}

int SendDirectCommand(void *session, unsigned char main_code, unsigned char sub_code, const unsigned char *data,
                      unsigned int data_length, unsigned char *response, unsigned int *response_length)
{
    if (!connected || data_length + 1 > *response_length)
        return 1;
    if (commands_length + data_length + 3 <= sizeof commands)
    {
        commands[commands_length++] = (unsigned char)(data_length + 2);
        commands[commands_length++] = main_code;
        commands[commands_length++] = sub_code;
        memcpy(commands + commands_length, data, data_length);
        commands_length += data_length;
    }
    switch (sub_code)
    {
    case 'g':
    case 'C':
    case 'V':
        response[0] = 0x06;
        break;
    case 'S':
        response[0] = 0x08;
        break;
    default:
        response[0] = (unsigned char)(data_length + 4);
    }
    memcpy(response + 1, data, data_length);
    *response_length = data_length + 1;
    if (reply_limit && *response_length > reply_limit)
        *response_length = reply_limit;
    return 0;
}

/* Cuts every later reply to at most length bytes; 0 gives whole replies again. */
void CutReplies(unsigned int length)
{
    reply_limit = length;
}

/* Copies the kept commands, each as its length followed by its bytes, into buffer and forgets them. */
unsigned int TakeCommands(unsigned char *buffer, unsigned int size)
{
    unsigned int length = commands_length < size ? commands_length : size;
    memcpy(buffer, commands, length);
    commands_length = 0;
    return length;
}
